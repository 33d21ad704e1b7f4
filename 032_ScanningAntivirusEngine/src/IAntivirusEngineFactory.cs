namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Определяет контракт работы с фабрикой антивирусных движков.
	/// </summary>
	public interface IAntivirusEngineFactory
	{
		/// <summary>
		/// Создает антивирусный движок на базе inproc-компонента библиотеки доступа к нетраверсальным методам блокирования.
		/// </summary>
		/// <param name="databasePath">Путь к папке, где хранятся базы данных сигнатур каждой из вредоносных угроз.</param>
		/// <param name="tempPath">Путь к папке, в которую будут помещаться временные файлы, создаваемые движком (это файлы, создаваемые для проверки архивов и других упакованных объектов). Параметр можно не использовать с режимом <see cref="Scanning.Antivirus.Engine.AntivirusEngineType.Antivirus"/>.</param>
		/// <param name="threadCount">Количество потоков. Каждый поток может обрабатывать отдельную задачу проверки. Параметр можно не использовать с режимом <see cref="Scanning.Antivirus.Engine.AntivirusEngineType.Antivirus"/>.</param>
		/// <param name="queueLength">Размер очереди задач проверки.</param>
		/// <param name="engineType">Режим работы движка.</param>
		/// <returns>Созданный антивирусный движок.</returns>
		IAntivirusEngine CreateInprocEngine(string databasePath, string tempPath, int threadCount, int queueLength, AntivirusEngineType engineType);
	
		/// <summary>
		/// Создает антивирусный движок на базе local-сервера библиотеки доступа к нетраверсальным методам блокирования.
		/// </summary>
		/// <param name="databasePath">Путь к папке, где хранятся базы данных сигнатур каждой из вредоносных угроз.</param>
		/// <param name="tempPath">Путь к папке, в которую будут помещаться временные файлы, создаваемые движком (это файлы, создаваемые для проверки архивов и других упакованных объектов). Параметр можно не использовать с режимом <see cref="Scanning.Antivirus.Engine.AntivirusEngineType.Antivirus"/>.</param>
		/// <param name="threadCount">Количество потоков. Каждый поток может обрабатывать отдельную задачу проверки. Параметр можно не использовать с режимом <see cref="Scanning.Antivirus.Engine.AntivirusEngineType.Antivirus"/>.</param>
		/// <param name="scannersCount">Количество экземпляров проверщика, которые движок должен загружать. Эти экземпляры используются n<code>=</code>threadCount параллельных потоков.</param>
		/// <param name="queueLength">Размер очереди задач проверки.</param>
		/// <param name="engineType">Режим работы движка.</param>
		/// <returns>Созданный антивирусный движок.</returns>
		IAntivirusEngine CreateOutprocEngine(string databasePath, string tempPath, int threadCount, int scannersCount, int queueLength, AntivirusEngineType engineType);

		/// <summary>
		/// Создает антивирусный движок на базе service-компонента библиотеки доступа к нетраверсальным методам блокирования.
		/// </summary>
		/// <param name="databasePath">Путь к папке, где хранятся базы данных сигнатур каждой из вредоносных угроз.</param>
		/// <param name="tempPath">Путь к папке, в которую будут помещаться временные файлы, создаваемые движком (это файлы, создаваемые для проверки архивов и других упакованных объектов). Параметр можно не использовать с режимом <see cref="Scanning.Antivirus.Engine.AntivirusEngineType.Antivirus"/>.</param>
		/// <param name="threadCount">Количество потоков. Каждый поток может обрабатывать отдельную задачу проверки. Параметр можно не использовать с режимом <see cref="Scanning.Antivirus.Engine.AntivirusEngineType.Antivirus"/>.</param>
		/// <param name="queueLength">Размер очереди задач проверки.</param>
		/// <param name="engineType">Режим работы движка.</param>
		/// <returns>Созданный антивирусный движок.</returns>
		IAntivirusEngine CreateServiceEngine(string databasePath, string tempPath, int threadCount, int queueLength, AntivirusEngineType engineType);
	}
}
