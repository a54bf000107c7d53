/*
 * Entry point of the add-in, which the host builds with its Factory. The constructor puts that
 * Factory in Globals. Initialize then takes the host's Outlook Application into the Application
 * field and puts this instance in Globals.ThisAddIn. CreateRibbonObjects gives a fresh
 * ServiceDeskRibbon each time it is asked.
 */
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ServiceDesk._2018.OutlookPlugin
{
    /// <summary>
    /// Start of the add-in: Outlook creates it with its Factory and starts it.
    /// </summary>
    public sealed partial class ThisAddIn : OutlookAddInBase
    {
        internal Outlook.Application Application;

        public ThisAddIn(Factory factory) : base(factory)
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            Application = HostApplication;
            Globals.ThisAddIn = this;
        }

        protected override RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new ServiceDeskRibbon() };
        }
    }

    internal sealed partial class Globals
    {
        private static ThisAddIn _ThisAddIn;
    }
}
