using Enterprise.Common;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Сведения о процессе, являющемся доверенным.
	/// </summary>
	public class TrustedProcess
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.TrustedProcess" />.
		/// </summary>
		/// <param name="imagePath">Путь к исполняемому модулю</param>
		/// <param name="trustOptions">Параметры доверия к процессу.</param>
		public TrustedProcess(string imagePath, TrustedProcessFlags trustOptions)
		{
			// A null path is rejected; an empty path is accepted.
			ImagePath = Guard.GetNotNull(imagePath, "imagePath");
			TrustOptions = trustOptions;
		}

		/// <summary>
		/// Возвращает путь к исполняемому модулю процесса.
		/// </summary>
		public string ImagePath
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает параметры доверия к процессу.
		/// </summary>
		public TrustedProcessFlags TrustOptions
		{
			get;
			private set;
		}
	}
}
