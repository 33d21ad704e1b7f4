namespace BusinessRules.Scanning
{
	/// <summary>
	/// Decides before the scan whether a message passes unscanned; a skipped message gets its
	/// properties updated by the filter.
	/// </summary>
	public abstract class PreprocessFilter<T>
	{
		public virtual bool IsMessageSkipped(T message)
		{
			if (!MustMessageBeSkipped(message))
			{
				return false;
			}

			UpdateProperties(message);
			return true;
		}

		protected abstract bool MustMessageBeSkipped(T message);

		protected virtual void UpdateProperties(T message)
		{
		}
	}
}
