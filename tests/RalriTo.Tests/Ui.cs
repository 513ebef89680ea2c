/*
 * Runs scripted UI tests on their own STA thread, with the referral view docked in a shown host
 * window and a timer checking every 50 ms for newly visible forms. Message boxes have their text
 * recorded and are closed. Any other dialog goes to the next queued step, or is recorded as
 * unexpected and closed when no step is left. Steps must be queued with Then before the action
 * that opens their dialog, and disposal fails the test if any step was never used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using RalriTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalriTo.Tests
{
    /// <summary>
    /// Drives the component as a user would: the view in a host window, and each modal dialog it
    /// opens answered in turn by the next scripted step; message boxes are recorded and closed.
    /// </summary>
    class Ui : IDisposable
    {
        readonly Queue<Action<Form>> steps = new Queue<Action<Form>>();
        /// <summary>
        /// Forms stay in OpenForms across ticks until they close, so this set keeps each one from
        /// being handled twice.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the creating thread's message loop, which keeps pumping
        /// while a modal dialog is shown.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Dialogs = new List<Form>();
        public readonly Form Host = new Form { Width = 1100, Height = 650 };
        public readonly ReferralView View = new ReferralView { Dock = DockStyle.Fill };

        public static void Run(Action<Ui> test)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { using (Ui ui = new Ui()) test(ui); }
                catch (Exception e) { error = e; }
            });
            // Windows Forms controls and modal dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A dialog that nothing closes blocks the test thread, and Join then returns false
            // after two minutes.
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "the test hung on a dialog");
            // Rethrows the test thread's failure with its original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        Ui()
        {
            Host.Controls.Add(View);
            Host.Show();
            Application.DoEvents();
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Host && f.Visible && !seen.Contains(f)).ToList())
                {
                    seen.Add(form);
                    Dialogs.Add(form);
                    // Forms whose type is named MessageBoxForm count as message boxes, and their
                    // text is read from the private field msgbox_text.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(Get<string>(form, "msgbox_text"));
                        // BeginInvoke defers the close until the Tick handler has returned.
                        form.BeginInvoke(new Action(form.Close));
                    }
                    else
                    {
                        // An empty queue means the test did not expect this dialog, so its title
                        // is logged as unexpected.
                        Action<Form> step = steps.Count > 0 ? steps.Dequeue() : f => { Messages.Add("unexpected " + f.Text); f.Close(); };
                        form.BeginInvoke(new Action(() => step(form)));
                    }
                }
            };
            timer.Start();
        }

        /// <summary>The next modal window that opens is handed to this step.</summary>
        public Ui Then(Action<Form> step) { steps.Enqueue(step); return this; }

        /// <summary>
        /// If the dialog is not of type T, the cast throws InvalidCastException.
        /// </summary>
        public Ui Then<T>(Action<T> step) where T : Form { return Then(f => step((T)f)); }

        public void Dispose()
        {
            timer.Dispose();
            Host.Close();
            // Runs after the window closes, so any step left in the queue fails the test.
            Assert.Empty(steps);
        }

        public static T Get<T>(object target, string name)
        {
            // Walks up the base types because GetField with NonPublic does not find private fields
            // declared on a base class.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void Call(object target, string method)
        {
            // Calls a handler-shaped method with the target as sender. GetMethod returns null for
            // a missing name, so Invoke then throws NullReferenceException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        public static void Click(object form, string button) { Get<IButtonControl>(form, button).PerformClick(); }

        public void Toolbar(string button) { Get<ToolStripButton>(View, button).PerformClick(); }

        public ListView Grid { get { return Get<ListView>(Get<ReferralUserControl>(View, "referralUserControl"), "listViewReferrals"); } }

        public List<PatientReferralModel> Rows { get { return Grid.Items.Cast<ListViewItem>().Select(i => (PatientReferralModel)i.Tag).ToList(); } }

        /// <summary>Selects the row of the referral with this number, as a click on it does.</summary>
        public PatientReferralModel Select(string number)
        {
            // First throws when no row has this number. Clearing the selection first leaves only
            // this row selected.
            ListViewItem item = Grid.Items.Cast<ListViewItem>().First(i => ((PatientReferralModel)i.Tag).Number == number);
            Grid.SelectedItems.Clear();
            item.Selected = true;
            return (PatientReferralModel)item.Tag;
        }

        public void Status(string status) { Get<ComboBox>(View, "comboBoxRefStatus").SelectedItem = status; }

        public void From(DateTime date) { Get<DateTimePicker>(View, "dateTimePickerFrom").Value = date; }
    }
}
