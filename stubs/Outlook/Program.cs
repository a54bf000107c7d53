// The stand-in's host program: does Outlook's part for the add-in and no more.
// Usage: Outlook.exe <add-in .dll> <mail file>...
// A mail file holds header lines (From, To, Cc, Bcc, Subject), a blank line, then the HTML body.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookStandIn
{
    public static class Program
    {
        private static OutlookAddInBase startedAddIn;

        [STAThread]
        public static void Main(string[] args)
        {
            // As in Outlook, the add-in runs with its own configuration file.
            string addInPath = Path.GetFullPath(args[0]);
            string config = addInPath + ".config";
            if (AppDomain.CurrentDomain.SetupInformation.ConfigurationFile != config)
            {
                var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(addInPath), ConfigurationFile = config };
                AppDomain.CreateDomain("AddIn", null, setup).ExecuteAssembly(Assembly.GetExecutingAssembly().Location, args);
                return;
            }
            var application = new Outlook.Application();
            List<Outlook.MailItem> mails = args.Skip(1).Select(ReadMail).ToList();
            RibbonBase[] ribbons = StartAddIn(Assembly.LoadFrom(addInPath), application);
            System.Windows.Forms.Application.Run(CreateWindow(ribbons, application, mails));
        }

        /// <summary>Creates the add-in's start class with the Factory, starts it and loads its ribbons.</summary>
        public static RibbonBase[] StartAddIn(Assembly addIn, Outlook.Application application)
        {
            // Outlook's thread has no Windows Forms synchronization context. Under Mono, with one
            // installed, the add-in's synchronous WCF calls from that thread hang now and then.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Type start = addIn.GetTypes().First(t => typeof(OutlookAddInBase).IsAssignableFrom(t));
            startedAddIn = (OutlookAddInBase)Activator.CreateInstance(start, new Factory(application));
            return startedAddIn.Start();
        }

        /// <summary>Opens the mail in its own window, an Inspector; returns the add-in's ribbons made for it.</summary>
        public static RibbonBase[] OpenInspector(Outlook.MailItem mail)
        {
            return startedAddIn.Open(new Outlook.Inspector(mail));
        }

        private static Outlook.MailItem ReadMail(string path)
        {
            var mail = new Outlook.MailItem();
            string[] lines = File.ReadAllLines(path);
            int i = 0;
            for (; i < lines.Length && lines[i].Trim() != ""; i++)
            {
                int colon = lines[i].IndexOf(':');
                string value = lines[i].Substring(colon + 1).Trim();
                // Header names other than From, To, Cc, Bcc and Subject are skipped, so such lines
                // leave the mail unchanged.
                switch (lines[i].Substring(0, colon).Trim())
                {
                    case "From":
                        mail.Sender = Addresses(value, Outlook.OlMailRecipientType.olTo).First();
                        mail.SenderName = mail.Sender.Name;
                        break;
                    case "To": mail.Recipients.AddRange(Addresses(value, Outlook.OlMailRecipientType.olTo)); break;
                    case "Cc": mail.Recipients.AddRange(Addresses(value, Outlook.OlMailRecipientType.olCC)); break;
                    case "Bcc": mail.Recipients.AddRange(Addresses(value, Outlook.OlMailRecipientType.olBCC)); break;
                    case "Subject": mail.Subject = value; break;
                }
            }
            mail.HTMLBody = string.Join(Environment.NewLine, lines.Skip(i + 1));
            return mail;
        }

        /// <summary>"Name &lt;address&gt;" or a bare address, separated by commas or semicolons.</summary>
        private static IEnumerable<Outlook.Recipient> Addresses(string value, Outlook.OlMailRecipientType type)
        {
            foreach (string part in value.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match m = Regex.Match(part, @"^\s*(.*?)\s*<(.+)>\s*$");
                string address = m.Success ? m.Groups[2].Value : part.Trim();
                yield return new Outlook.Recipient(m.Success && m.Groups[1].Value != "" ? m.Groups[1].Value : address, address, type);
            }
        }

        /// <summary>The main window: the ribbons' tabs above the list of mails; a double-click opens a mail in its own window.</summary>
        private static Form CreateWindow(RibbonBase[] ribbons, Outlook.Application application, List<Outlook.MailItem> mails)
        {
            var window = new Form { Text = "Outlook", Size = new Size(800, 500) };
            var mailList = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, FormattingEnabled = true };
            mailList.Format += (s, e) => e.Value = ((Outlook.MailItem)e.ListItem).SenderName + ": " + ((Outlook.MailItem)e.ListItem).Subject;
            mailList.Items.AddRange(mails.ToArray());
            mailList.SelectedIndexChanged += (s, e) =>
            {
                Outlook.Selection selection = application.ActiveExplorer().Selection;
                selection.Clear();
                selection.AddRange(mailList.SelectedItems.Cast<object>());
            };
            mailList.DoubleClick += (s, e) =>
            {
                var mail = (Outlook.MailItem)mailList.SelectedItem;
                if (mail == null) { return; }
                var inspector = new Form { Text = mail.Subject, Size = new Size(800, 400) };
                inspector.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, Text = mail.HTMLBody });
                inspector.Controls.Add(RibbonTabs(OpenInspector(mail)));
                inspector.Show(window);
            };
            window.Controls.Add(mailList);
            window.Controls.Add(RibbonTabs(ribbons));
            return window;
        }

        /// <summary>The ribbons' tabs with their groups and buttons.</summary>
        private static TabControl RibbonTabs(RibbonBase[] ribbons)
        {
            var tabs = new TabControl { Dock = DockStyle.Top, Height = 150 };
            foreach (RibbonTab tab in ribbons.SelectMany(r => r.Tabs))
            {
                var page = new TabPage(tab.Label) { Name = tab.Name };
                var groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (RibbonGroup group in tab.Groups)
                {
                    var box = new GroupBox { Text = group.Label, Name = group.Name, AutoSize = true };
                    var buttons = new FlowLayoutPanel { Location = new Point(3, 18), AutoSize = true, WrapContents = false };
                    foreach (RibbonButton ribbonButton in group.Items.OfType<RibbonButton>())
                    {
                        var button = new Button
                        {
                            Name = ribbonButton.Name, Text = ribbonButton.Label, Size = new Size(110, 80),
                            Image = ribbonButton.ShowImage ? ribbonButton.Image : null,
                            TextImageRelation = TextImageRelation.ImageAboveText
                        };
                        button.Click += (s, e) => ribbonButton.PerformClick();
                        buttons.Controls.Add(button);
                    }
                    box.Controls.Add(buttons);
                    groups.Controls.Add(box);
                }
                page.Controls.Add(groups);
                tabs.TabPages.Add(page);
            }
            return tabs;
        }
    }
}
