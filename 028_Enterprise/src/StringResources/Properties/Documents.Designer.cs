namespace StringResources.Properties
{
    /// <summary>
    /// The product's long documents, such as the agreement texts (Documents.resx beside this file).
    /// </summary>
    public class Documents
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Documents()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("StringResources.Properties.Documents", typeof(Documents).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
