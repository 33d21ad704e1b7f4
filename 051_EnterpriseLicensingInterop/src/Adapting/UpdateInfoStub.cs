/*
 * Adapts a `Licensing2UpdateInfo` object to `ILicensingUpdateInfo`. The update state is converted
 * between an integer flag plus a `FILETIME` and `UpdateStateInfo`, and the two binary collections
 * are wrapped in `BinariesCollectionAdapter`s.
 */
using Enterprise.Common.Licensing;
using Enterprise.Common.Utilities;
using IL2O = Licensing2.Interop;

namespace Enterprise.Licensing.Interop.Adapting
{
	public class UpdateInfoStub : ILicensingUpdateInfo
	{
		public UpdateInfoStub(IL2O.Licensing2UpdateInfo implementation)
		{
			this.Implementation = implementation;
		}

		public UpdateStateInfo UpdateState
		{
			get
			{
				int consistency;
				IL2O._FILETIME releaseDate;
				this.Implementation.GetUpdateState(out consistency, out releaseDate);
				return new UpdateStateInfo
					{
						Consistency = consistency == 1 ? ConsistencyStatus.Consistent : ConsistencyStatus.Inconsistent,
						ReleaseDate = FiletimeConverter.FileTime2DateTime(Converters.ConvertFileTime(releaseDate)),
					};
			}
			set
			{
				this.Implementation.SetUpdateState(
					value.Consistency == ConsistencyStatus.Consistent ? 1 : 0,
					Converters.ConvertFileTime(FiletimeConverter.DateTime2FileTimeDefault(value.ReleaseDate)));
			}
		}

		public ILicensingBinaries BlacklistsCollection
		{
			get
			{
				// Each read creates a new adapter over the collection returned by the
				// implementation.
				return new BinariesCollectionAdapter(this.Implementation.GetBlacklistsCollection());
			}
		}

		public ILicensingBinaries RegistryCollection
		{
			get
			{
				return new BinariesCollectionAdapter(this.Implementation.GetRegistryCollection());
			}
		}

		/// <summary>
		/// Holds the wrapped object that all members call; it is assigned only by the constructor
		/// here.
		/// </summary>
		protected IL2O.Licensing2UpdateInfo Implementation { get; set; }
	}
}
