namespace EnterpriseResources.Properties
{
    /// <summary>
    /// The enterprise string set (Resources.resx beside this file); its strings are read through
    /// EnterpriseResourcesStringsResourceProviderHelper.
    /// </summary>
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("EnterpriseResources.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
