using System;
using System.Threading;
using Scanning.Antivirus.Engine.Interop;

namespace Scanning.Antivirus.Engine
{
	/// <summary>
	/// Реализует интерфейс <see cref="T:System.IAsyncResult" />, представляя операцию проверки.
	/// </summary>
	internal sealed class ScanAsyncResult : IAsyncResult, IDisposable
	{
		/// <summary>
		/// Created lazily, only when someone reads AsyncWaitHandle, so results nobody waits on
		/// never allocate a kernel event.
		/// </summary>
		private EventWaitHandle _waitHandle;
		private bool _disposed;
		private readonly object _locker = new object();

		/// <summary>
		/// Создает новый экземпляр класса <see cref="Scanning.Antivirus.Engine.ScanAsyncResult" />.
		/// </summary>
		/// <param name="taskId">Уникальный идентификатор проверки.</param>
		/// <param name="errorCode">Код ошибки, возникшей при запуске операции, или ноль, если ошибки не возникло.</param>
		/// <param name="asyncCallback">Делегат <see cref="T:System.AsyncCallback" />, по завершении операции вызываемый вместе с текущим экземпляром.</param>
		public ScanAsyncResult(int taskId, int errorCode, AsyncCallback asyncCallback)
		{
			TaskId = taskId;
			ErrorCode = errorCode;
			AsyncCallback = asyncCallback;
		}

		/// <summary>
		/// Возвращает уникальный идентификатор проверки.
		/// </summary>
		public int TaskId
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает результат проверки.
		/// </summary>
		public ScanResult Result
		{
			get;
			private set;
		}

		/// <summary>
		/// Nonzero means the operation failed to start; zero means it started.
		/// </summary>
		public int ErrorCode
		{
			get;
			set;
		}

		public AsyncCallback AsyncCallback
		{
			get;
			private set;
		}

		public void Finish(ScanResult result)
		{
			// Result, IsCompleted and the signal change under the same lock as AsyncWaitHandle. A
			// handle created in parallel therefore either sees IsCompleted or gets Set here, and a
			// waiter is never missed.
			lock (_locker)
			{
				Result = result;
				IsCompleted = true;
				if (_waitHandle != null)
				{
					_waitHandle.Set();
				}
			}

			// The callback runs outside the lock, on the finishing thread, so a callback that
			// reads AsyncWaitHandle or Result cannot deadlock.
			if (AsyncCallback != null)
			{
				AsyncCallback(this);
			}
		}

		/// <summary>
		/// Возвращает пользовательский объект, ассоциированный с операцией. Всегда <code>null</code>.
		/// </summary>
		public object AsyncState
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Возвращает <see cref="T:System.Threading.WaitHandle" />, используемый для того, чтобы блокировать текущий поток до завершения операции.
		/// </summary>
		public WaitHandle AsyncWaitHandle
		{
			get
			{
				WaitHandle waitHandle;

				lock (_locker)
				{
					if (_disposed)
					{
						throw new ObjectDisposedException("ScanAsyncResult");
					}

					// The event is manual-reset, so once set it stays signalled for every later
					// waiter.
					if (_waitHandle == null)
					{
						_waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
					}

					// The handle may be created after Finish already ran; setting it here keeps
					// waits from blocking forever.
					if (IsCompleted)
					{
						_waitHandle.Set();
					}

					waitHandle = _waitHandle;
				}

				return waitHandle;
			}
		}

		/// <summary>
		/// Возвращает значение, задающее, выполнялась ли операция синхронно.
		/// </summary>
		public bool CompletedSynchronously
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Возвращает значение, задающее, является ли операция завершенной.
		/// </summary>
		public bool IsCompleted
		{
			get;
			private set;
		}

		/// <summary>
		/// Dispose does not take _locker.
		/// </summary>
		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}

			_disposed = true;
			if (_waitHandle != null)
			{
				_waitHandle.Close();
			}
		}
	}
}
