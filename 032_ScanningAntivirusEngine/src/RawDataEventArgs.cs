using System.IO;
using Enterprise.Common;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Данные события, наступающего, когда какой-либо антивирусный компонент выгружает получаемые от проверяемого приложения данные.
	/// </summary>
	public class RawDataEventArgs : ScanEventArgs
	{
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.RawDataEventArgs" />.
		/// </summary>
		/// <param name="objectName">Имя проверяемого объекта, в раках которого раздаются данные.</param>
		/// <param name="data">Раздаваемые данные.</param>
		public RawDataEventArgs(string objectName, Stream data)
			: base(objectName)
		{
			// A null stream is rejected here, so handlers can read Data without a null check.
			Data = Guard.GetNotNull(data, "data");
		}

		/// <summary>
		/// Возвращает раздаваемые данные.
		/// </summary>
		public Stream Data
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает или устанавливает значение, определяющее, будет ли передача данных запрошена еще раз перед завершением проверки текущего объекта.
		/// </summary>
		public bool RequestMore
		{
			get;
			// A handler sets this to ask for the data once more before the current object
			// finishes; it starts as false.
			set;
		}
	}
}
