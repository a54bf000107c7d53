using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;
using ServiceDesk._2018.OutlookPlugin.Properties;
using Microsoft.VisualBasic;
using System.ServiceModel;
using System.Resources;
using ServiceDesk._2018.OutlookPlugin.ServiceDeskReference;

namespace ServiceDesk._2018.OutlookPlugin
{
    [DebuggerNonUserCode]
    [GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    internal sealed class ThisRibbonCollection : RibbonCollectionBase
    {
        internal ServiceDeskRibbon ServiceDeskRibbon
        {
            get
            {
                return this.GetRibbon<ServiceDeskRibbon>();
            }
        }

        internal ThisRibbonCollection(RibbonFactory factory)
            : base(factory)
        {
        }

        internal ThisRibbonCollection this[Outlook.Inspector inspector]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector);
            }
        }

        internal ThisRibbonCollection this[Outlook.Explorer explorer]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer);
            }
        }
    }

    public partial class ServiceDeskRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        private ResourceManager res;

        private IContainer components;
        internal RibbonTab tabServiceDesk;
        internal RibbonGroup group1;
        internal RibbonGroup grpSettings;
        internal RibbonButton btnCreateTicket;
        internal RibbonButton btnLinkTicket;
        internal RibbonButton btnServiceUrl;
        internal RibbonButton btnOrgUnitId;
        internal RibbonButton btnUser;

        public ServiceDeskRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ResourceManager Res
        {
            get
            {
                if(res == null)
                {
                    res = new ResourceManager(typeof(ServiceDeskRibbon));
                }
                return res;
                
            }
        }

        private void ServiceDeskRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        private void btnCreateTicket_Click(object sender, RibbonControlEventArgs e)
        {
            bool success = CreateEmailAndTicket();

            if (success)
            {
                MessageBox.Show(Res.GetString("ticketCreated"));
            }
        }

        /// <summary>
        /// Vytvori email + ticket podle parametru
        /// </summary>
        /// <param name="nTicketID">cislo ticketu</param>
        public bool CreateEmailAndTicket(int nTicketID = 0)
        {
            try
            {
                using (ServiceSoapClient ws = new ServiceSoapClient())
                {
                    // In an opened mail's window the ribbon's context is its Inspector, and the ticket is made from that mail.
                    Outlook.MailItem mail = (Outlook.MailItem)(Context is Outlook.Inspector inspector ? inspector.CurrentItem
                                                               : Globals.ThisAddIn.Application.ActiveExplorer().Selection[1]);

                    ws.Endpoint.Address = new EndpointAddress(Settings.Default.Service);

                    ws.Open();

                    int nOrgUnitID = Settings.Default.OrgUnitId;

                    int nUserID = Settings.Default.UserId;

                    string to = GetRecipientsMailAdresses(mail);

                    string subject = mail.Subject;

                    string bodyText = mail.HTMLBody;

                    string fromMail = GetEmailProperty(mail.Sender.PropertyAccessor) ?? mail.Sender.Address;

                    string fromDisplayName = mail.SenderName;

                    string cc = GetRecipientsCCMailAdresses(mail);

                    ws.CreateEmailAndTicket(nOrgUnitID, nUserID, to, cc, subject, bodyText, fromMail,
                                                                        fromDisplayName, nTicketID);

                    ws.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při volání služby: " + ex);
                return false;
            }
        }

        /// <summary>
        /// Vrati emaily od adresatu
        /// </summary>
        private string GetRecipientsMailAdresses(Outlook.MailItem mail)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Outlook.Recipient recip in mail.Recipients)
            {
                if (recip.Type == (int)Outlook.OlMailRecipientType.olTo)
                {
                    string mailAddr = GetEmailProperty(recip.PropertyAccessor) ?? recip.Address;
                    sb.AppendFormat("{0};", mailAddr);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Vrati emaily od CC adresatu
        /// </summary>
        private string GetRecipientsCCMailAdresses(Outlook.MailItem mail)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Outlook.Recipient recip in mail.Recipients)
            {
                if (recip.Type == (int)Outlook.OlMailRecipientType.olCC ||
                    recip.Type == (int)Outlook.OlMailRecipientType.olBCC)
                {
                    string mailAddr = GetEmailProperty(recip.PropertyAccessor) ?? recip.Address;
                    sb.AppendFormat("{0};", mailAddr);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Metoda pro ziskani property - to pro email
        /// </summary>
        private string GetEmailProperty(Outlook.PropertyAccessor pa)
        {
            try
            {
                return pa.GetProperty(PR_SMTP_ADDRESS).ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void btnLinkTicket_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                using (ServiceSoapClient ws = new ServiceSoapClient())
                {

                    ws.Endpoint.Address = new EndpointAddress(Settings.Default.Service);

                    ws.Open();

                    var tickets = ws.GetTickets(Settings.Default.OrgUnitId);

                    var frm = new FormTicketList(tickets, this);

                    frm.Show();

                    ws.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při volání služby: " + ex);
            }
        }

        private void btnServiceUrl_Click(object sender, RibbonControlEventArgs e)
        {
            string url = Interaction.InputBox(Res.GetString("serviceDescription"),
                                            Res.GetString("btnServiceUrl.Label"),
                                            Settings.Default.Service);
            if (string.IsNullOrEmpty(url)) { return; }

            Settings.Default.Service = url;
            Settings.Default.Save();
        }

        private void btnOrgUnitId_Click(object sender, RibbonControlEventArgs e)
        {
            string orgUnitId = Interaction.InputBox(Res.GetString("orgUnitDescription"),
                                                    Res.GetString("btnOrgUnitId.Label"),
                                                    Settings.Default.OrgUnitId.ToString());
            if (string.IsNullOrEmpty(orgUnitId)) { return; }
            if (!orgUnitId.All(char.IsDigit))
            {
                return;
            }
            Settings.Default.OrgUnitId = Convert.ToInt32(orgUnitId);
            Settings.Default.Save();
        }

        private void btnUser_Click(object sender, RibbonControlEventArgs e)
        {
            string userId = Interaction.InputBox(Res.GetString("userDescription"),
                                                 Res.GetString("btnUser.Label"),
                                                 Settings.Default.UserId.ToString());
            if (string.IsNullOrEmpty(userId)) { return; }
            if (!userId.All(char.IsDigit))
            {
                return;
            }
            Settings.Default.UserId = Convert.ToInt32(userId);
            Settings.Default.Save();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceDeskRibbon));
            tabServiceDesk = Factory.CreateRibbonTab();
            group1 = Factory.CreateRibbonGroup();
            grpSettings = Factory.CreateRibbonGroup();
            btnCreateTicket = Factory.CreateRibbonButton();
            btnLinkTicket = Factory.CreateRibbonButton();
            btnServiceUrl = Factory.CreateRibbonButton();
            btnOrgUnitId = Factory.CreateRibbonButton();
            btnUser = Factory.CreateRibbonButton();
            tabServiceDesk.SuspendLayout();
            group1.SuspendLayout();
            grpSettings.SuspendLayout();
            SuspendLayout();
            // 
            // tabServiceDesk
            // 
            tabServiceDesk.ControlId.ControlIdType = RibbonControlIdType.Office;
            tabServiceDesk.Groups.Add(group1);
            tabServiceDesk.Groups.Add(grpSettings);
            resources.ApplyResources(tabServiceDesk, "tabServiceDesk");
            tabServiceDesk.Name = "tabServiceDesk";
            // 
            // group1
            // 
            group1.Items.Add(btnCreateTicket);
            group1.Items.Add(btnLinkTicket);
            resources.ApplyResources(group1, "group1");
            group1.Name = "group1";
            // 
            // grpSettings
            // 
            grpSettings.Items.Add(btnServiceUrl);
            grpSettings.Items.Add(btnOrgUnitId);
            grpSettings.Items.Add(btnUser);
            resources.ApplyResources(grpSettings, "grpSettings");
            grpSettings.Name = "grpSettings";
            // 
            // btnCreateTicket
            // 
            btnCreateTicket.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            btnCreateTicket.Image = Resources.add;
            resources.ApplyResources(btnCreateTicket, "btnCreateTicket");
            btnCreateTicket.Name = "btnCreateTicket";
            btnCreateTicket.ShowImage = true;
            btnCreateTicket.Click += new RibbonControlEventHandler(btnCreateTicket_Click);
            // 
            // btnLinkTicket
            // 
            btnLinkTicket.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            btnLinkTicket.Image = Resources.link;
            resources.ApplyResources(btnLinkTicket, "btnLinkTicket");
            btnLinkTicket.Name = "btnLinkTicket";
            btnLinkTicket.ShowImage = true;
            btnLinkTicket.Click += new RibbonControlEventHandler(btnLinkTicket_Click);
            // 
            // btnServiceUrl
            // 
            btnServiceUrl.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            btnServiceUrl.Image = Resources.service;
            resources.ApplyResources(btnServiceUrl, "btnServiceUrl");
            btnServiceUrl.Name = "btnServiceUrl";
            btnServiceUrl.ShowImage = true;
            btnServiceUrl.Click += new RibbonControlEventHandler(btnServiceUrl_Click);
            // 
            // btnOrgUnitId
            // 
            btnOrgUnitId.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            btnOrgUnitId.Image = Resources.org_unit;
            resources.ApplyResources(btnOrgUnitId, "btnOrgUnitId");
            btnOrgUnitId.Name = "btnOrgUnitId";
            btnOrgUnitId.ShowImage = true;
            btnOrgUnitId.Click += new RibbonControlEventHandler(btnOrgUnitId_Click);
            // 
            // btnUser
            // 
            btnUser.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            btnUser.Image = Resources.user;
            resources.ApplyResources(btnUser, "btnUser");
            btnUser.Name = "btnUser";
            btnUser.ShowImage = true;
            btnUser.Click += new RibbonControlEventHandler(btnUser_Click);
            // 
            // ServiceDeskRibbon
            // 
            Name = "ServiceDeskRibbon";
            RibbonType = "Microsoft.Outlook.Explorer, Microsoft.Outlook.Mail.Compose, Microsoft.Outlook.Mail.Read";
            Tabs.Add(tabServiceDesk);
            Load += new RibbonUIEventHandler(ServiceDeskRibbon_Load);
            tabServiceDesk.ResumeLayout(false);
            tabServiceDesk.PerformLayout();
            group1.ResumeLayout(false);
            group1.PerformLayout();
            grpSettings.ResumeLayout(false);
            grpSettings.PerformLayout();
            ResumeLayout(false);
        }
    }
}
