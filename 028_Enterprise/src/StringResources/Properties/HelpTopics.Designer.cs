namespace StringResources.Properties
{
    /// <summary>
    /// The help topic paths of the product, by topic id, the same in every language (HelpTopics.resx beside this file).
    /// </summary>
    public class HelpTopics
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal HelpTopics()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("StringResources.Properties.HelpTopics", typeof(HelpTopics).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
