using System;
using InterceptorContext;

namespace BusinessRules.Scanning
{
	/// <summary>
	/// The core of a message processor: scans the message whose content is stored under the given
	/// id and chooses the action.
	/// </summary>
	public abstract class Processor<T>
	{
		/// <param name="message">The message properties; the rules may change them.</param>
		/// <param name="storeObjectId">The id of the message content in the object store.</param>
		/// <param name="updateContent">Tells if the content was changed and must be written back.</param>
		/// <param name="failed">Tells if the processing failed.</param>
		protected internal abstract FilterAction Process(T message, Guid storeObjectId, out bool updateContent, out bool failed);
	}
}
