using System;
using System.Collections.Generic;

namespace Enterprise.Scheduling.Configuration
{
	// Провайдер расписания выполнения задач.
	public interface IScheduleProvider
	{
		// Список расписаний выполнения задач. Обязательно для реализации, чтобы расписание прочиталось и не вызвало ошибок, когда
		// подпишутся на Updated.
		ICollection<TaskSchedule> TaskSchedules { get; }

		// Должно быть потокобезопасное.
		event Action Updated;
	}
}
