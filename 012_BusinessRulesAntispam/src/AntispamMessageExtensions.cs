using System;
using System.Linq;
using Enterprise.Common;

namespace BusinessRules.Antispam
{
	/// <summary>
	/// This class implements extension methods for the <see cref="IAntispamMessage"/> interface.
	/// </summary>
	public static class AntispamMessageExtensions
	{
		/// <summary>
		/// The domain delimiter that is used to separate multiple values in the AcceptedDomains string.
		/// </summary>
		private const string DomainDelimiter = ";";

		/// <summary>
		/// Gets the SCL as an int instead of a string.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <returns>The SCL as an int or 0 on error.</returns>
		/// <exception cref="ArgumentNullException">If <paramref name="message"/> is <see langword="null"/>.</exception>
		public static int GetScl(this IAntispamMessage message)
		{
		    // Any value outside -1..8, a null, or a non-number gives 0, the same result as a
		    // neutral rating. For example, "9" or "abc" both give 0.
		    Guard.CheckNotNull(message, nameof(message));

			int scl;
			if (message.Scl != null && int.TryParse(message.Scl, out scl))
			{
				if (scl >= -1 && scl < 9)
				{
					return scl;
				}
			}

            return 0;
		}

		/// <summary>
		/// Sets the SCL.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="scl">The scl.</param>
		/// <exception cref="ArgumentNullException">If <paramref name="message"/> is <see langword="null"/>.</exception>
		public static void SetScl(this IAntispamMessage message, int scl)
		{
		    Guard.CheckNotNull(message, nameof(message));

		    // Stored with the current culture's formatting, so negative values depend on the
		    // culture's minus sign when read back by int.TryParse.
		    message.Scl = scl.ToString();
		}

		/// <summary>
		/// Gets the accepted domains.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <returns>An array of accepted domains.</returns>
		/// <exception cref="ArgumentNullException">If <paramref name="message"/> is <see langword="null"/>.</exception>
		public static string[] GetAcceptedDomains(this IAntispamMessage message)
		{
			Guard.CheckNotNull(message, nameof(message));

			// A null or empty string gives an empty array, and empty entries such as in "a;;b" are
			// dropped.
			return (message.AcceptedDomains ?? string.Empty).Split(new[] { DomainDelimiter }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Sets the accepted domains.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="acceptedDomains">The accepted domains.</param>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="message"/> or <paramref name="acceptedDomains"/> is <see langword="null"/>.
		/// </exception>
		public static void SetAcceptedDomains(this IAntispamMessage message, string[] acceptedDomains)
		{
		    Guard.CheckNotNull(message, nameof(message));
		    Guard.CheckNotNull(acceptedDomains, nameof(acceptedDomains));

		    // Domains containing ';' would be split apart when read back by GetAcceptedDomains.
		    message.AcceptedDomains = string.Join(DomainDelimiter, acceptedDomains);
		}
	}
}
