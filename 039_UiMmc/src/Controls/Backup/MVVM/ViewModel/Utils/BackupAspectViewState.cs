using System;
using Enterprise.Common;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils
{
    /// <summary>
    /// Модель, отражающая состояние получения данных, ассоциированных с аспектом (<see cref="BackupFilterViewAspect"/>) представления данных резервной копии
    /// </summary>
    public struct BackupAspectViewState : IEquatable<BackupAspectViewState>
    {
        /// <summary>
        /// Модель, отражающая состояние, когда аспект представления данных <see cref="BackupFilterViewAspect"/> готов к использованию
        /// </summary>
        public static readonly BackupAspectViewState Ready = new BackupAspectViewState(false, null);

        /// <summary>
        /// Модель, отражающая состояние, когда аспект представления данных <see cref="BackupFilterViewAspect"/> ожидает выполнения фоновой операции и 
        /// временно не может предоставить полные данные
        /// </summary>
        public static readonly BackupAspectViewState WaitingForData = new BackupAspectViewState(true, null);

        /// <summary>
        /// Модель, отражающая состояние, когда аспект представления данных <see cref="BackupFilterViewAspect"/> пронаблюдал ошибку в фоновом запросе
        /// </summary>
        public static readonly BackupAspectViewState Error = new BackupAspectViewState(false, new Exception());

        private readonly bool _waitingForData;
        private readonly Exception _exception;

        /// <summary>
        /// Закрытый конструктор, инициирующий внутренние данные модели
        /// </summary>
        /// <param name="waitingForData">Значение true - аспект ожидает результат выполнения фоновой операции, значение false - аспект готов к использованию</param>
        /// <param name="exception">Ошибка, объясняющая неготовность аспета к выдаче данных. </param>
        private BackupAspectViewState(bool waitingForData, Exception exception)
        {
            _waitingForData = waitingForData;
            _exception = exception;
        }

        /// <summary>
        /// Операция, извлекающая ошибку из состояния, если она там есть
        /// </summary>
        /// <returns></returns>
        public Exception GetException()
        {
            return _exception;
        }
        /// <summary>
        /// Операция для простого конструирования состояния ошибки
        /// </summary>
        /// <param name="exception">Обязательная ошибка, обьясняющая неготовность аспекта</param>
        /// <returns>Экземпляр модели состояния с установленным состоянием неготовности</returns>
        public static BackupAspectViewState ErrorState(Exception exception)
        {
            // A null exception would give a state equal to Ready, so it is rejected here.
            Guard.CheckNotNull(exception, "exception");
            return new BackupAspectViewState(false, exception);
        }

        /// <summary>
        /// Проверяет эквивалентность структур состояния
        /// </summary>
        /// <param name="other">Вторая структура, состояние которой сравнивается</param>
        /// <returns>Возвращает значение true, если состояния одинаковы, иначе - значение false</returns>
        public bool Equals(BackupAspectViewState other)
        {
            // Equality compares only whether an exception is present, not which one, so any two
            // error states are equal. Error and ErrorState(x) therefore compare equal, which lets
            // callers test "state == Error" whatever the message.
            return _waitingForData.Equals(other._waitingForData) && (_exception == null) == (other._exception == null);
        }

        /// <summary>
        /// Проверяет эквивалентность структур состояния
        /// </summary>
        /// <param name="obj">Структура, состояние которой сравнивается</param>
        /// <returns>Возвращает значение true, если состояния одинаковы, иначе - значение false</returns>
        public override bool Equals(object obj)
        {
            return obj is BackupAspectViewState && Equals((BackupAspectViewState)obj);
        }

        /// <summary>
        /// Извлекает хэш-код состояния с приближенной уникальностью
        /// </summary>
        /// <returns>Хэш-код</returns>
        public override int GetHashCode()
        {
            // Hash matches Equals: waiting adds 1, an exception adds 2, giving 0 for Ready, 1 for
            // WaitingForData and 2 for any error.
            return (_waitingForData ? 1 : 0) + (_exception != null ? 2 : 0);
        }

        /// <summary>
        /// Преобразует содержимое структуры к строковому представлению
        /// </summary>
        /// <returns>Строковое отображение состояния</returns>
        public override string ToString()
        {
            // A default(BackupAspectViewState) has no exception and is not waiting, so it equals
            // Ready and prints as Ready.
            if (Equals(Ready))
            {
                return "BackupAspectViewState.Ready";
            }

            // Reaching the format branch means the state is neither Ready nor WaitingForData, so
            // it carries an exception, unless it is a waiting state that also holds one, which the
            // constructors here never build.
            return Equals(WaitingForData) ? "BackupAspectViewState.WaitingForData" : String.Format("BackupAspectViewState.Error({0})", _exception.Message);
        }

        /// <summary>
        /// Операция равенства
        /// </summary>
        /// <param name="left">Первый операнд</param>
        /// <param name="right">Второй операнд</param>
        /// <returns>Возвращает значение true, если первый операнд равен второму</returns>
        public static bool operator ==(BackupAspectViewState left, BackupAspectViewState right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Операция неравенства
        /// </summary>
        /// <param name="left">Первый операнд</param>
        /// <param name="right">Второй операнд</param>
        /// <returns>Возвращает значение true, если первый операнд не равен второму</returns>
        public static bool operator !=(BackupAspectViewState left, BackupAspectViewState right)
        {
            return !left.Equals(right);
        }
    }
}
