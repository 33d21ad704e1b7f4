#region Using directives

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

#endregion

namespace BackupServices.ClientFacade.Properties
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class BackupSetupResources
    {
        #region Fields

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        #endregion

        #region Constructors

        internal BackupSetupResources()
        {
        }

        #endregion

        #region Properties

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    var manager = new ResourceManager("BackupServices.ClientFacade.Properties.BackupSetupResources", typeof(BackupSetupResources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string PayloadSchema
        {
            get { return ResourceManager.GetString("PayloadSchema", resourceCulture); }
        }

        internal static string UpgradeTRtoMp1
        {
            get { return ResourceManager.GetString("UpgradeTRtoMp1", resourceCulture); }
        }

        #endregion
    }
}
