// Stand-in for Outlook's interop, Office core and the VSTO runtime (Microsoft.Office.Tools.*):
// only the types and members that the add-in in src/ calls, plus what the host program needs
// to start the add-in and raise its ribbon's events. Outlook itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeLarge = 1 }
}

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlMailRecipientType { olTo = 1, olCC = 2, olBCC = 3 }

    public class Application
    {
        private readonly Explorer explorer = new Explorer();

        public Explorer ActiveExplorer() { return explorer; }
    }

    public class Explorer
    {
        public Selection Selection { get; } = new Selection();
    }

    /// <summary>The window of one opened mail.</summary>
    public class Inspector
    {
        public Inspector(object currentItem) { CurrentItem = currentItem; }

        public object CurrentItem { get; }
    }

    /// <summary>The selected items; as in Outlook, the first one is Selection[1].</summary>
    public class Selection : List<object>
    {
        public new object this[int index] { get { return base[index - 1]; } }
    }

    public class MailItem
    {
        public string Subject { get; set; }
        public string HTMLBody { get; set; }
        public AddressEntry Sender { get; set; }
        public string SenderName { get; set; }
        /// <summary>
        /// This is a plain list, indexed from 0, unlike Outlook's Recipients collection, which is
        /// indexed from 1.
        /// </summary>
        public List<Recipient> Recipients { get; } = new List<Recipient>();
    }

    public class AddressEntry
    {
        public AddressEntry(string name, string address)
        {
            Name = name;
            Address = address;
            PropertyAccessor = new PropertyAccessor(address);
        }

        public string Name { get; }
        public string Address { get; }
        public PropertyAccessor PropertyAccessor { get; }
    }

    public class Recipient : AddressEntry
    {
        public Recipient(string name, string address, OlMailRecipientType type) : base(name, address)
        {
            Type = (int)type;
        }

        public int Type { get; }
    }

    public class PropertyAccessor
    {
        private const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        private readonly string smtpAddress;

        public PropertyAccessor(string smtpAddress) { this.smtpAddress = smtpAddress; }

        /// <summary>
        /// Only the SMTP address property is known here, and it returns the address given to the
        /// constructor. Any other schema name throws NotSupportedException, whereas Outlook's
        /// PropertyAccessor reads many MAPI properties.
        /// </summary>
        public object GetProperty(string schemaName)
        {
            if (schemaName == PR_SMTP_ADDRESS) { return smtpAddress; }
            throw new NotSupportedException("Unknown property " + schemaName);
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    using Microsoft.Office.Tools.Ribbon;

    public class Factory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public Factory(Interop.Outlook.Application application) { Application = application; }

        internal Interop.Outlook.Application Application { get; }

        public RibbonFactory GetRibbonFactory() { return ribbonFactory; }
    }

    public abstract class OutlookAddInBase
    {
        private readonly Factory factory;

        protected OutlookAddInBase(Factory factory) { this.factory = factory; }

        protected Interop.Outlook.Application HostApplication { get { return factory.Application; } }

        protected virtual void Initialize() { }

        protected virtual RibbonBase[] CreateRibbonObjects() { return new RibbonBase[0]; }

        public IList<IFormRegion> GetFormRegions() { return new List<IFormRegion>(); }

        public object GetFormRegions(object window, Type collectionType)
        {
            return Activator.CreateInstance(collectionType, GetFormRegions());
        }

        /// <summary>What the host does on start: initialise the add-in, take its ribbons and load them.</summary>
        internal RibbonBase[] Start()
        {
            Initialize();
            return Open(HostApplication.ActiveExplorer());
        }

        /// <summary>Each window, the Explorer or an opened mail's Inspector, gets its own ribbons with it as their context.</summary>
        internal RibbonBase[] Open(object window)
        {
            RibbonBase[] ribbons = CreateRibbonObjects();
            foreach (RibbonBase ribbon in ribbons)
            {
                ribbon.Context = window;
                ribbon.OnLoad();
            }
            return ribbons;
        }
    }

    public interface IFormRegion
    {
    }

    public class FormRegionCollectionBase : List<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list) { }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType { Office = 1 }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonFactory
    {
        internal List<RibbonBase> Ribbons { get; } = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }

        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }

        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        /// <summary>The window whose ribbon this is: the Explorer or an Inspector.</summary>
        public object Context { get; internal set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public event RibbonUIEventHandler Load;

        internal void OnLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }

        public void SuspendLayout() { }

        public void ResumeLayout(bool performLayout) { }
    }

    public class RibbonControl
    {
        public string Name { get; set; }
        public string Label { get; set; }

        public void SuspendLayout() { }

        public void ResumeLayout(bool performLayout) { }

        public void PerformLayout() { }
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonTab : RibbonControl
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>The user's click on the button, as the host raises it.</summary>
        public void PerformClick() { Click?.Invoke(this, new RibbonControlEventArgs()); }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        public RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }

        protected T GetRibbon<T>() where T : RibbonBase { return factory.Ribbons.OfType<T>().FirstOrDefault(); }

        /// <summary>Every window shares this collection; GetRibbon gives the first window's ribbon.</summary>
        protected T GetRibbonContextCollection<T>(object window) where T : RibbonCollectionBase
        {
            return (T)this;
        }
    }
}
