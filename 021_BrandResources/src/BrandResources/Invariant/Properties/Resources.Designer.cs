namespace BrandResources.Invariant.Properties
{
    /// <summary>
    /// The product brand strings that are the same in every language: service name and ids,
    /// performance counter categories, registry path (Resources.resx beside this file).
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
                    resourceMan = new global::System.Resources.ResourceManager("BrandResources.Invariant.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
