/*
 * Serves a fixed settings object for T that can be read but not saved. Load returns whatever
 * GetPrototype produces, turning a null result into a ContractViolationException. Save always
 * throws NotSupportedException.
 */
using System;

using Enterprise.Common;


namespace Enterprise.Configuration.Storage
{
	public abstract class ReadonlyPrototypeBasedSubsetStorage<T> : ISubsetStorage
		where T : class
	{
		#region ISubsetStorage Members

		public Type SettingsType
		{
			get
			{
				return typeof(T);
			}
		}


		public object Load()
		{
			return GetPrototypeSafe();
		}

		public void Save(object settings)
		{
			throw new NotSupportedException(GetType() + " doesn't support settings saving.");
		}

		public bool CanProvideValue()
		{
			return true;
		}

		#endregion

		/// <summary>
		/// Called on every Load, so an implementation can return a new object or a shared one on
		/// each call.
		/// </summary>
		public abstract T GetPrototype();

		private object GetPrototypeSafe()
		{
			return Guard.GetNotNull(GetPrototype(),
				() => new ContractViolationException(GetType() + ".GetPrototype method implemented incorrectly: it may not return null though returned it."));
		}
	}
}
