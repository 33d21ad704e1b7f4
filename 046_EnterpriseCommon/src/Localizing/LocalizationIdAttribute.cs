using System;


namespace Enterprise.Common.Localizing
{
    /// <summary>
    /// Used to determine the localization identifier of the string resource to use.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Field |
        AttributeTargets.Property)]
    public sealed class LocalizationIdAttribute : Attribute
    {
        /// <summary>
        /// An empty name is allowed; looking it up goes through the provider like any other key.
        /// </summary>
        public LocalizationIdAttribute() :
            this(string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationIdAttribute"/> class.
        /// </summary>
        /// <param name="resourceName">Name of the resource.</param>
        public LocalizationIdAttribute(string resourceName)
        {
            // Only null is rejected, so an empty name still passes.
            AdvancedGuard.CheckValuesNotNull(resourceName);

            this.ResourceName = resourceName;
        }

        /// <summary>
        /// Gets or sets the name of the resource.
        /// </summary>
        /// <value>The name of the resource.</value>
        public string ResourceName { get; set; }
    }

}
