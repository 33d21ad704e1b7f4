/*
 * Bundles the administration, control and monitor interfaces of licensing behind one object. The
 * parameterless constructor creates one Licensing2AdminClass and wraps it in three adapters, so
 * all three views act on the same instance, which Implementation exposes. The other constructor
 * passes three ready implementations through Guard.GetNotNull and never sets Implementation, so it
 * stays null in that case.
 */
using Enterprise.Common;
using Enterprise.Licensing.Interop.Adapting;

using Licensing2.Interop;

namespace Enterprise.Licensing.Interop
{
    public class LicensingServices
    {
        //----------------------------------------------------------------------------
        private readonly ILicensingAdministration _administrationStub;
        /// <summary>
        /// The three fields are readonly and are assigned only in the constructors, so the views a
        /// LicensingServices hands out never change.
        /// </summary>
        private readonly ILicensingControl _controlStub;
        private readonly ILicensingMonitor _monitorStub;
        //----------------------------------------------------------------------------
        public LicensingServices()
        {
            // Implementation must be assigned before the adapters are built, because each adapter
            // receives it.
            Implementation = new Licensing2AdminClass();

            _administrationStub = new AdministrationAdapter(Implementation);
            _controlStub = new ControlAdapter(Implementation);
            _monitorStub = new MonitorAdapter(Implementation);
        }
        //----------------------------------------------------------------------------
        public LicensingServices(ILicensingAdministration licensingAdministration, 
                                 ILicensingControl licensingControl,
                                 ILicensingMonitor licensingMonitor)
        {
            // Here the three views may be unrelated objects, unlike the shared instance the
            // parameterless constructor creates.
            _administrationStub = Guard.GetNotNull(licensingAdministration, "licensingAdministration");
            _controlStub = Guard.GetNotNull(licensingControl, "licensingControl");
            _monitorStub = Guard.GetNotNull(licensingMonitor, "licensingMonitor");
        }

        //----------------------------------------------------------------------------
        public ILicensingAdministration Administration { get { return _administrationStub; } }
        //----------------------------------------------------------------------------
        public ILicensingControl Control { get { return _controlStub; } }
        //----------------------------------------------------------------------------
        public ILicensingMonitor Monitor { get { return _monitorStub; } }
        //----------------------------------------------------------------------------
        public Licensing2AdminClass Implementation { get; private set; }
    }
}
