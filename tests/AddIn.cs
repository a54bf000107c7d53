using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using ServiceDesk._2018.OutlookPlugin;
using ServiceDesk._2018.OutlookPlugin.Properties;
using ServiceDeskStandIn;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The add-in started once, as the Outlook stand-in starts it, against the service stand-in on loopback.</summary>
    public static class AddIn
    {
        public const string Url = "http://localhost:34511/Service.asmx";
        public static readonly Service Service = new Service();
        public static readonly Outlook.Application Application = new Outlook.Application();
        public static readonly RibbonBase[] Ribbons;

        /// <summary>
        /// The service is opened before StartAddIn, so any call the add-in makes while starting
        /// finds it listening.
        /// </summary>
        static AddIn()
        {
            Service.Open(Service, Url);
            Ribbons = OutlookStandIn.Program.StartAddIn(typeof(ThisAddIn).Assembly, Application);
        }

        /// <summary>Settings as a user left them; each test starts from these.</summary>
        public static void Reset()
        {
            Settings.Default.Service = Url;
            Settings.Default.OrgUnitId = 1;
            Settings.Default.UserId = 1;
            // Save goes through the Settings handler that reassigns every property first, so these
            // values are written even where they equal the defaults.
            Settings.Default.Save();
        }

        /// <summary>
        /// Single throws unless the add-in returned exactly one ribbon.
        /// </summary>
        public static ServiceDeskRibbon Ribbon { get { return (ServiceDeskRibbon)Ribbons.Single(); } }

        /// <summary>The button on the main window's ribbons, or on the given ones.</summary>
        public static RibbonButton Button(string name, RibbonBase[] ribbons = null)
        {
            // Single throws if no RibbonButton, or more than one, in any tab or group has the
            // name.
            return (ribbons ?? Ribbons).SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items)
                          .OfType<RibbonButton>().Single(b => b.Name == name);
        }

        public static Outlook.MailItem Select(string subject)
        {
            // The mail has two To recipients, one Cc and one Bcc, so a test can tell the recipient
            // types apart.
            var mail = new Outlook.MailItem
            {
                Subject = subject, HTMLBody = "<p>" + subject + "</p>",
                Sender = new Outlook.AddressEntry("Jana Nováková", "jana@example.com"), SenderName = "Jana Nováková"
            };
            mail.Recipients.Add(new Outlook.Recipient("Desk", "desk@example.com", Outlook.OlMailRecipientType.olTo));
            mail.Recipients.Add(new Outlook.Recipient("Petr", "petr@example.com", Outlook.OlMailRecipientType.olCC));
            mail.Recipients.Add(new Outlook.Recipient("Eva", "eva@example.com", Outlook.OlMailRecipientType.olTo));
            mail.Recipients.Add(new Outlook.Recipient("Boss", "boss@example.com", Outlook.OlMailRecipientType.olBCC));
            Application.ActiveExplorer().Selection.Clear();
            Application.ActiveExplorer().Selection.Add(mail);
            return mail;
        }

        /// <summary>Runs the action; the first window that it opens is handed to answer, as a user would answer it.</summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            Form[] before = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray();
            // A Windows Forms timer ticks on the UI thread's message loop, so it still fires while
            // action is blocked in a modal window's own loop; every 50 ms it looks for a visible
            // form that was not open before.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (form == null) { return; }
                // Stopping before answer keeps later ticks from handing the same window over again
                // while answer runs.
                timer.Stop();
                answer(form);
            };
            timer.Start();
            // The finally disposes the timer even when action throws or opens no window.
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>Clicks the button and closes the message box that it shows; returns the message.</summary>
        public static string Message(Action action)
        {
            string message = null;
            Answer(action, box =>
            {
                // The text comes from a non-public field named msgbox_text, so this works only
                // with a message box form that keeps its text in a field of that name.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            });
            return message;
        }
    }
}
