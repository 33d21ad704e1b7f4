namespace Enterprise.Common.ServiceInfrastructure
{
	/// <summary>
	/// A service of this process that is published to the local machine; registered in a lite
	/// container, where the publisher finds it by its type.
	/// </summary>
	public class LocalPublishedServiceDescriptor
	{
		public LocalPublishedServiceDescriptor(PublishedService publishedService)
		{
			PublishedService = Guard.GetNotNull(publishedService, "publishedService");
		}

		public PublishedService PublishedService { get; private set; }
	}
}
