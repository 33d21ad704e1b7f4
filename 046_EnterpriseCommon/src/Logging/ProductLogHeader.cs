using System;

using Enterprise.Common.Localizing;
using Enterprise.Common.Localizing;
using Enterprise.Common.Localizing;


namespace Enterprise.Common.Logging
{
    /// <summary>
    /// Helper class that represents header for product.
    /// </summary>
    public class ProductLogHeader
    {
        #region Private fields
        readonly string _version;
        readonly IResourceProvider _resourceProvider;
        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="ProductLogHeader"/> class.
        /// </summary>
        public ProductLogHeader(string version, IResourceProvider resourceProvider)
        {
            AdvancedGuard.CheckValuesNotNull(version, resourceProvider);

            _version = version;
            _resourceProvider = resourceProvider;
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        public override string ToString()
        {
            // The first resource is a format string with {0} for the product name and {1} for the
            // version. The second has {0} for the machine name. The two lines are joined with
            // Environment.NewLine.
            return
                string.Format(
                    _resourceProvider.GetString_Logging_ProductLogHeaderFirstLine(),
                    _resourceProvider.GetString_Common_ProductName(),
                    _version) + 
                    Environment.NewLine + 
                string.Format(
                    _resourceProvider.GetString_Logging_ProductLogHeaderSecondLine(),
                    Environment.MachineName);
        }
    }

}
