/*
 * Stored message content, known by its Id; MessageHandler calls Update when processing asks for
 * it.
 */
using System;

namespace InterceptorContext
{
	public interface IStoredMessageContent : IDisposable
	{
		Guid Id
		{
			get;
		}

		void Update();
	}
}
