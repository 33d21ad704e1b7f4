/*
 * Defines extension methods on IResourceProvider, each of which fetches one fixed text resource by
 * a hard-coded key and returns it as a string. Every method runs the same two steps: it rejects a
 * null provider with ArgumentNullException, then passes its key literal to GetResource and casts
 * the result to string. No state is kept and no method calls another, so the accessors can be used
 * in any order, and each call asks the provider again. Each key equals the method name after the
 * GetString_ prefix and the label of the region around it. The regions are listed in
 * case-insensitive alphabetical order of their keys.
 */
namespace Enterprise.Common.Localizing
{
    using System;

    /// <summary>
    /// Диспетчер поддержки локализации ресурсов
    /// </summary>
    public static partial class EnterpriseResourcesStringsResourceProviderHelper
    {
		#region [>] ResourceID: Service_ObjectStore_FileStoreInitSucceeded

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_ObjectStore_FileStoreInitSucceeded(this IResourceProvider resourceProvider)
		{
			// Extension methods can be invoked on a null reference, so this guard is what turns a
			// call on a null provider into ArgumentNullException with ParamName
			// "resourceProvider", rather than a NullReferenceException at the GetResource call.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Service_ObjectStore_FileStoreInitSucceeded". The literal, not the method
			// name, decides what is fetched, so a rename must update this string and the region
			// labels together.
			return (string)resourceProvider.GetResource("Service_ObjectStore_FileStoreInitSucceeded");
		}

		#endregion [<] ResourceID: Service_ObjectStore_FileStoreInitSucceeded

		#region [>] ResourceID: Service_ObjectStore_MemoryAccessError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_ObjectStore_MemoryAccessError(this IResourceProvider resourceProvider)
		{
			// The parameter name is passed as a plain string, so renaming the parameter leaves the
			// exception reporting "resourceProvider" unless this literal is edited as well.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Asks for "Service_ObjectStore_MemoryAccessError". If the provider returns null, the
			// cast lets it through and the caller gets null rather than an exception.
			return (string)resourceProvider.GetResource("Service_ObjectStore_MemoryAccessError");
		}

		#endregion [<] ResourceID: Service_ObjectStore_MemoryAccessError

		#region [>] ResourceID: Service_ObjectStore_MemoryStoreInitCreated

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_ObjectStore_MemoryStoreInitCreated(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Passes "Service_ObjectStore_MemoryStoreInitCreated" unchanged. If the provider hands
			// back an object that is not a string, the cast throws InvalidCastException here.
			return (string)resourceProvider.GetResource("Service_ObjectStore_MemoryStoreInitCreated");
		}

		#endregion [<] ResourceID: Service_ObjectStore_MemoryStoreInitCreated

		#region [>] ResourceID: Service_ObjectStore_MemoryStoreInitFailed

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_ObjectStore_MemoryStoreInitFailed(this IResourceProvider resourceProvider)
		{
			// The check runs before any lookup, so a null receiver never reaches GetResource.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Service_ObjectStore_MemoryStoreInitFailed". Nothing here catches
			// exceptions, so any failure inside GetResource reaches the caller unchanged.
			return (string)resourceProvider.GetResource("Service_ObjectStore_MemoryStoreInitFailed");
		}

		#endregion [<] ResourceID: Service_ObjectStore_MemoryStoreInitFailed

		#region [>] ResourceID: Service_ObjectStore_MemoryStoreInitOpened

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_ObjectStore_MemoryStoreInitOpened(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Service_ObjectStore_MemoryStoreInitOpened". No value is cached, so each call
			// repeats the provider lookup and picks up whatever the provider returns at that
			// moment.
			return (string)resourceProvider.GetResource("Service_ObjectStore_MemoryStoreInitOpened");
		}

		#endregion [<] ResourceID: Service_ObjectStore_MemoryStoreInitOpened

		#region [>] ResourceID: Service_ObjectStore_MemoryStoreNotEnoughMemory

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_ObjectStore_MemoryStoreNotEnoughMemory(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Returns the text stored under "Service_ObjectStore_MemoryStoreNotEnoughMemory" as it
			// is. No formatting is applied here, so any filling in of values is the caller's job.
			return (string)resourceProvider.GetResource("Service_ObjectStore_MemoryStoreNotEnoughMemory");
		}

		#endregion [<] ResourceID: Service_ObjectStore_MemoryStoreNotEnoughMemory

		#region [>] ResourceID: Service_ObjectStore_OutOfDiskSpace

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_ObjectStore_OutOfDiskSpace(this IResourceProvider resourceProvider)
		{
			// Calling the method on a null provider stops here with ArgumentNullException, and no
			// resource is requested.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// "Service_ObjectStore_OutOfDiskSpace" is the last key of the ObjectStore group. A new
			// key in that group goes where its name sorts among these regions.
			return (string)resourceProvider.GetResource("Service_ObjectStore_OutOfDiskSpace");
		}

		#endregion [<] ResourceID: Service_ObjectStore_OutOfDiskSpace

		#region [>] ResourceID: Service_Statistics_CannotAddStats

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_CannotAddStats(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Service_Statistics_CannotAddStats". The method takes no culture argument,
			// so which language comes back rests entirely with the provider.
			return (string)resourceProvider.GetResource("Service_Statistics_CannotAddStats");
		}

		#endregion [<] ResourceID: Service_Statistics_CannotAddStats

		#region [>] ResourceID: Service_Statistics_CannotregisterRequests

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_CannotregisterRequests(this IResourceProvider resourceProvider)
		{
			// The same null guard heads every accessor, so a null provider fails in the same way
			// whichever key is asked for.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// The key is spelled exactly like the method suffix, including the lowercase r in
			// "Cannotregister", and that exact string is what GetResource receives.
			return (string)resourceProvider.GetResource("Service_Statistics_CannotregisterRequests");
		}

		#endregion [<] ResourceID: Service_Statistics_CannotregisterRequests

		#region [>] ResourceID: Service_Statistics_CannotRegisterStats

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_CannotRegisterStats(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Service_Statistics_CannotRegisterStats", which differs from the key above
			// in more than case. It sorts after it because the regions are ordered without regard
			// to case.
			return (string)resourceProvider.GetResource("Service_Statistics_CannotRegisterStats");
		}

		#endregion [<] ResourceID: Service_Statistics_CannotRegisterStats

		#region [>] ResourceID: Service_Statistics_DbClearFinish

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_DbClearFinish(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Service_Statistics_DbClearFinish". A null result is returned as null, so
			// code that shows it directly should expect that case.
			return (string)resourceProvider.GetResource("Service_Statistics_DbClearFinish");
		}

		#endregion [<] ResourceID: Service_Statistics_DbClearFinish

		#region [>] ResourceID: Service_Statistics_DbClearStart

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_DbClearStart(this IResourceProvider resourceProvider)
		{
			// Because the guard throws before the lookup, the provider is never called for
			// "Service_Statistics_DbClearStart" when the receiver is null.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Passes "Service_Statistics_DbClearStart" to GetResource. This is a separate lookup
			// from the DbClearFinish accessor, and neither depends on the other having run.
			return (string)resourceProvider.GetResource("Service_Statistics_DbClearStart");
		}

		#endregion [<] ResourceID: Service_Statistics_DbClearStart

		#region [>] ResourceID: Service_Statistics_DbError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_DbError(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Service_Statistics_DbError". A value of another type from the provider fails
			// the string cast with InvalidCastException, not with a null result.
			return (string)resourceProvider.GetResource("Service_Statistics_DbError");
		}

		#endregion [<] ResourceID: Service_Statistics_DbError

		#region [>] ResourceID: Service_Statistics_LogicError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_LogicError(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Service_Statistics_LogicError". The provider's answer is returned with
			// only a cast applied, with no trimming or fallback text.
			return (string)resourceProvider.GetResource("Service_Statistics_LogicError");
		}

		#endregion [<] ResourceID: Service_Statistics_LogicError

		#region [>] ResourceID: Service_Statistics_RequestFailed

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_RequestFailed(this IResourceProvider resourceProvider)
		{
			// Example: calling GetString_Service_Statistics_RequestFailed on a null provider
			// throws ArgumentNullException whose ParamName is "resourceProvider".
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Service_Statistics_RequestFailed". Exceptions raised by the provider pass
			// through this method untouched.
			return (string)resourceProvider.GetResource("Service_Statistics_RequestFailed");
		}

		#endregion [<] ResourceID: Service_Statistics_RequestFailed

		#region [>] ResourceID: Service_Statistics_SqLiteError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_SqLiteError(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Service_Statistics_SqLiteError", spelled with the capital L shown. This literal
			// is the only place in this class that requests it.
			return (string)resourceProvider.GetResource("Service_Statistics_SqLiteError");
		}

		#endregion [<] ResourceID: Service_Statistics_SqLiteError

		#region [>] ResourceID: Service_Statistics_StatsRegistered

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Statistics_StatsRegistered(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Service_Statistics_StatsRegistered", the last key of the Statistics group
			// in the alphabetical run of regions.
			return (string)resourceProvider.GetResource("Service_Statistics_StatsRegistered");
		}

		#endregion [<] ResourceID: Service_Statistics_StatsRegistered

		#region [>] ResourceID: Service_Watchdog_NoSuchImplementationInContainer

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Watchdog_NoSuchImplementationInContainer(this IResourceProvider resourceProvider)
		{
			// The guard is the only validation here. The key is a fixed literal, so there is no
			// caller input to check beyond the receiver.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Service_Watchdog_NoSuchImplementationInContainer". The cast returns the
			// provider's value as string, or null when the provider gives null.
			return (string)resourceProvider.GetResource("Service_Watchdog_NoSuchImplementationInContainer");
		}

		#endregion [<] ResourceID: Service_Watchdog_NoSuchImplementationInContainer

		#region [>] ResourceID: Service_Watchdog_NoSuchObjectInContainer

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Watchdog_NoSuchObjectInContainer(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Service_Watchdog_NoSuchObjectInContainer". Each call goes to the provider
			// again, since nothing is stored in this static class.
			return (string)resourceProvider.GetResource("Service_Watchdog_NoSuchObjectInContainer");
		}

		#endregion [<] ResourceID: Service_Watchdog_NoSuchObjectInContainer

		#region [>] ResourceID: Service_Watchdog_ServiceMustBeImplemented

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Watchdog_ServiceMustBeImplemented(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Passes the full literal "Service_Watchdog_ServiceMustBeImplemented". This method
			// never asks for the longer key that ends in "Once".
			return (string)resourceProvider.GetResource("Service_Watchdog_ServiceMustBeImplemented");
		}

		#endregion [<] ResourceID: Service_Watchdog_ServiceMustBeImplemented

		#region [>] ResourceID: Service_Watchdog_ServiceMustBeImplementedOnce

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Service_Watchdog_ServiceMustBeImplementedOnce(this IResourceProvider resourceProvider)
		{
			// A null provider is rejected here first, before the longer Watchdog key below is ever
			// used.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Service_Watchdog_ServiceMustBeImplementedOnce" is a separate entry. It shares a
			// prefix with the key above, but the two are looked up as distinct strings.
			return (string)resourceProvider.GetResource("Service_Watchdog_ServiceMustBeImplementedOnce");
		}

		#endregion [<] ResourceID: Service_Watchdog_ServiceMustBeImplementedOnce

		#region [>] ResourceID: Settings_StatisticsHeader

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Settings_StatisticsHeader(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Settings_StatisticsHeader". The Settings keys sort after all Service keys,
			// so they begin a new group of regions here.
			return (string)resourceProvider.GetResource("Settings_StatisticsHeader");
		}

		#endregion [<] ResourceID: Settings_StatisticsHeader

		#region [>] ResourceID: Settings_SubsystemName

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Settings_SubsystemName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Settings_SubsystemName", which is not the same key as
			// "Update_SubsystemName" further down. Each accessor is tied to its own prefix.
			return (string)resourceProvider.GetResource("Settings_SubsystemName");
		}

		#endregion [<] ResourceID: Settings_SubsystemName

		#region [>] ResourceID: Stats_ReportNodeName

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Stats_ReportNodeName(this IResourceProvider resourceProvider)
		{
			// This guard keeps the same ParamName as every other accessor, so handlers that check
			// ParamName see "resourceProvider" here too.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Stats_ReportNodeName". It sorts after the Settings keys because "st"
			// follows "se".
			return (string)resourceProvider.GetResource("Stats_ReportNodeName");
		}

		#endregion [<] ResourceID: Stats_ReportNodeName

		#region [>] ResourceID: Table_Delete

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Table_Delete(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Table_Delete". The value is cast and returned at once, and a non-string value
			// from the provider throws InvalidCastException.
			return (string)resourceProvider.GetResource("Table_Delete");
		}

		#endregion [<] ResourceID: Table_Delete

		#region [>] ResourceID: Table_New

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Table_New(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Table_New". The short key is passed exactly as written, with no prefix or
			// suffix added by this code.
			return (string)resourceProvider.GetResource("Table_New");
		}

		#endregion [<] ResourceID: Table_New

		#region [>] ResourceID: Table_Properties

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Table_Properties(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Table_Properties", the last of the three Table keys in sorted order.
			return (string)resourceProvider.GetResource("Table_Properties");
		}

		#endregion [<] ResourceID: Table_Properties

		#region [>] ResourceID: UnhandledExceptionFilterLogMessage

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_UnhandledExceptionFilterLogMessage(this IResourceProvider resourceProvider)
		{
			// Without this guard, a null receiver would fail only when GetResource is called, with
			// a less specific exception.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "UnhandledExceptionFilterLogMessage", the one key here without an
			// underscore-separated group prefix. Any text it holds is returned as stored, not
			// formatted.
			return (string)resourceProvider.GetResource("UnhandledExceptionFilterLogMessage");
		}

		#endregion [<] ResourceID: UnhandledExceptionFilterLogMessage

		#region [>] ResourceID: Update_Abort

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Abort(this IResourceProvider resourceProvider)
		{
			// The Update_ accessors that follow all start with this same null check, so each one
			// fails fast on a null provider.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_Abort". It opens the Update_ group, which sorts before the Updater_
			// group because "_" compares lower than "r".
			return (string)resourceProvider.GetResource("Update_Abort");
		}

		#endregion [<] ResourceID: Update_Abort

		#region [>] ResourceID: Update_AdditionalSettings

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_AdditionalSettings(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_AdditionalSettings". The result is null if the provider returns
			// null, since the cast adds no default.
			return (string)resourceProvider.GetResource("Update_AdditionalSettings");
		}

		#endregion [<] ResourceID: Update_AdditionalSettings

		#region [>] ResourceID: Update_AsBasesOutdated

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_AsBasesOutdated(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_AsBasesOutdated". Exceptions from GetResource reach the caller
			// unchanged.
			return (string)resourceProvider.GetResource("Update_AsBasesOutdated");
		}

		#endregion [<] ResourceID: Update_AsBasesOutdated

		#region [>] ResourceID: Update_AsBasesUpdates

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_AsBasesUpdates(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_AsBasesUpdates", which sorts after the key above because "o"
			// precedes "u".
			return (string)resourceProvider.GetResource("Update_AsBasesUpdates");
		}

		#endregion [<] ResourceID: Update_AsBasesUpdates

		#region [>] ResourceID: Update_At

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_At(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Passes the short key "Update_At". The longer "Update_AtSpecifiedDay" is requested
			// only by the accessor that follows.
			return (string)resourceProvider.GetResource("Update_At");
		}

		#endregion [<] ResourceID: Update_At

		#region [>] ResourceID: Update_AtSpecifiedDay

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_AtSpecifiedDay(this IResourceProvider resourceProvider)
		{
			// Example: calling GetString_Update_AtSpecifiedDay on a null provider throws here, and
			// GetResource is never called for this key.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_AtSpecifiedDay". It is an exact literal, so this method never returns
			// the shorter "Update_At" entry.
			return (string)resourceProvider.GetResource("Update_AtSpecifiedDay");
		}

		#endregion [<] ResourceID: Update_AtSpecifiedDay

		#region [>] ResourceID: Update_AvBasesOutdated

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_AvBasesOutdated(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_AvBasesOutdated". It sorts after the "At" keys because "v" follows
			// "t" in the case-insensitive order.
			return (string)resourceProvider.GetResource("Update_AvBasesOutdated");
		}

		#endregion [<] ResourceID: Update_AvBasesOutdated

		#region [>] ResourceID: Update_AvBasesUpdates

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_AvBasesUpdates(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_AvBasesUpdates". The value is returned as the provider supplies it,
			// with no caching between calls.
			return (string)resourceProvider.GetResource("Update_AvBasesUpdates");
		}

		#endregion [<] ResourceID: Update_AvBasesUpdates

		#region [>] ResourceID: Update_BasesCreated

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_BasesCreated(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_BasesCreated". A non-string result fails the cast with
			// InvalidCastException.
			return (string)resourceProvider.GetResource("Update_BasesCreated");
		}

		#endregion [<] ResourceID: Update_BasesCreated

		#region [>] ResourceID: Update_CanceledByUser

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_CanceledByUser(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_CanceledByUser", spelled with a single l. The "Updater_Cancelled"
			// accessor near the end of this class requests a different literal.
			return (string)resourceProvider.GetResource("Update_CanceledByUser");
		}

		#endregion [<] ResourceID: Update_CanceledByUser

		#region [>] ResourceID: Update_ConnectionSettings

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_ConnectionSettings(this IResourceProvider resourceProvider)
		{
			// The parameter check uses == null, so only a null reference is rejected here.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_ConnectionSettings". It sorts before "Update_ConnectionTimeout"
			// because "s" precedes "t".
			return (string)resourceProvider.GetResource("Update_ConnectionSettings");
		}

		#endregion [<] ResourceID: Update_ConnectionSettings

		#region [>] ResourceID: Update_ConnectionTimeout

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_ConnectionTimeout(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_ConnectionTimeout". Any text returned is passed on as is, without
			// adding a unit or other values.
			return (string)resourceProvider.GetResource("Update_ConnectionTimeout");
		}

		#endregion [<] ResourceID: Update_ConnectionTimeout

		#region [>] ResourceID: Update_CorruptedBasesDate

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_CorruptedBasesDate(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_CorruptedBasesDate". Only a cast is applied, so a null entry comes
			// back as null.
			return (string)resourceProvider.GetResource("Update_CorruptedBasesDate");
		}

		#endregion [<] ResourceID: Update_CorruptedBasesDate

		#region [>] ResourceID: Update_Daily

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Daily(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_Daily". It sorts before "Update_DatabaseInfo" because "i" precedes "t"
			// at the fourth letter.
			return (string)resourceProvider.GetResource("Update_Daily");
		}

		#endregion [<] ResourceID: Update_Daily

		#region [>] ResourceID: Update_DatabaseInfo

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_DatabaseInfo(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_DatabaseInfo". Each call is a new lookup, so changes the provider
			// makes between calls show up in later calls.
			return (string)resourceProvider.GetResource("Update_DatabaseInfo");
		}

		#endregion [<] ResourceID: Update_DatabaseInfo

		#region [>] ResourceID: Update_EnableLogging

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_EnableLogging(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_EnableLogging". The key is fixed, and the method takes no argument
			// besides the provider.
			return (string)resourceProvider.GetResource("Update_EnableLogging");
		}

		#endregion [<] ResourceID: Update_EnableLogging

		#region [>] ResourceID: Update_Error

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Error(this IResourceProvider resourceProvider)
		{
			// As in every accessor, a null provider is caught here, and the key below is never
			// requested in that case.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Passes the short key "Update_Error". "Update_ErrorRequestingUpdate" has its own
			// accessor, and this one never requests it.
			return (string)resourceProvider.GetResource("Update_Error");
		}

		#endregion [<] ResourceID: Update_Error

		#region [>] ResourceID: Update_ErrorRequestingUpdate

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_ErrorRequestingUpdate(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_ErrorRequestingUpdate". Any exception from the provider propagates,
			// since nothing here catches it.
			return (string)resourceProvider.GetResource("Update_ErrorRequestingUpdate");
		}

		#endregion [<] ResourceID: Update_ErrorRequestingUpdate

		#region [>] ResourceID: Update_Every

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Every(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_Every". It sorts directly before "Update_EveryDay", and the two are
			// requested separately.
			return (string)resourceProvider.GetResource("Update_Every");
		}

		#endregion [<] ResourceID: Update_Every

		#region [>] ResourceID: Update_EveryDay

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_EveryDay(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_EveryDay". The cast throws InvalidCastException if the provider's
			// value is not a string.
			return (string)resourceProvider.GetResource("Update_EveryDay");
		}

		#endregion [<] ResourceID: Update_EveryDay

		#region [>] ResourceID: Update_IntervalDay

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_IntervalDay(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_IntervalDay", the first of the Interval keys, which sort as Day,
			// Hour, Minute.
			return (string)resourceProvider.GetResource("Update_IntervalDay");
		}

		#endregion [<] ResourceID: Update_IntervalDay

		#region [>] ResourceID: Update_IntervalHour

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_IntervalHour(this IResourceProvider resourceProvider)
		{
			// The ParamName in the thrown exception comes from the literal here, not from the
			// compiler, so it must match the parameter by hand.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_IntervalHour". The method adds no number or plural form; it returns
			// only the stored text.
			return (string)resourceProvider.GetResource("Update_IntervalHour");
		}

		#endregion [<] ResourceID: Update_IntervalHour

		#region [>] ResourceID: Update_IntervalMinute

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_IntervalMinute(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_IntervalMinute". A null value from the provider is returned to the
			// caller as null.
			return (string)resourceProvider.GetResource("Update_IntervalMinute");
		}

		#endregion [<] ResourceID: Update_IntervalMinute

		#region [>] ResourceID: Update_IntranetSource

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_IntranetSource(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_IntranetSource". It sorts after the Interval keys because "a" in
			// "Intra" follows "e" in "Inter".
			return (string)resourceProvider.GetResource("Update_IntranetSource");
		}

		#endregion [<] ResourceID: Update_IntranetSource

		#region [>] ResourceID: Update_LastUpdateResult

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_LastUpdateResult(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_LastUpdateResult". The string comes back exactly as the provider
			// holds it.
			return (string)resourceProvider.GetResource("Update_LastUpdateResult");
		}

		#endregion [<] ResourceID: Update_LastUpdateResult

		#region [>] ResourceID: Update_LogSettings

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_LogSettings(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_LogSettings". It sorts after "LastUpdateResult" because "o" follows
			// "a".
			return (string)resourceProvider.GetResource("Update_LogSettings");
		}

		#endregion [<] ResourceID: Update_LogSettings

		#region [>] ResourceID: Update_Manually

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Manually(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_Manually". Like every accessor here, it makes a single GetResource call
			// and returns the cast result.
			return (string)resourceProvider.GetResource("Update_Manually");
		}

		#endregion [<] ResourceID: Update_Manually

		#region [>] ResourceID: Update_Monthly

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Monthly(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_Monthly". Failures in the provider are not masked, so the caller
			// sees the original exception.
			return (string)resourceProvider.GetResource("Update_Monthly");
		}

		#endregion [<] ResourceID: Update_Monthly

		#region [>] ResourceID: Update_NotAValidURL

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_NotAValidURL(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_NotAValidURL", keeping the capitals exactly as written in the
			// literal.
			return (string)resourceProvider.GetResource("Update_NotAValidURL");
		}

		#endregion [<] ResourceID: Update_NotAValidURL

		#region [>] ResourceID: Update_NotPerformed

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_NotPerformed(this IResourceProvider resourceProvider)
		{
			// The null check protects the NotPerformed lookup below in the same way as the rest of
			// this class.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_NotPerformed". It sorts after "NotAValidURL" because "p" follows
			// "a".
			return (string)resourceProvider.GetResource("Update_NotPerformed");
		}

		#endregion [<] ResourceID: Update_NotPerformed

		#region [>] ResourceID: Update_Ok

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Ok(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_Ok". The two-letter key is passed as is, and its value is returned after
			// the string cast.
			return (string)resourceProvider.GetResource("Update_Ok");
		}

		#endregion [<] ResourceID: Update_Ok

		#region [>] ResourceID: Update_OnFriday

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_OnFriday(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_OnFriday", the first of seven On keys, which are ordered
			// alphabetically and not by weekday.
			return (string)resourceProvider.GetResource("Update_OnFriday");
		}

		#endregion [<] ResourceID: Update_OnFriday

		#region [>] ResourceID: Update_OnMonday

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_OnMonday(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_OnMonday". This is a separate key from "Update_WeekDayMo", which has
			// its own accessor further down.
			return (string)resourceProvider.GetResource("Update_OnMonday");
		}

		#endregion [<] ResourceID: Update_OnMonday

		#region [>] ResourceID: Update_OnSaturday

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_OnSaturday(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_OnSaturday". A null entry yields null, because the cast performs no
			// check for missing text.
			return (string)resourceProvider.GetResource("Update_OnSaturday");
		}

		#endregion [<] ResourceID: Update_OnSaturday

		#region [>] ResourceID: Update_OnSunday

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_OnSunday(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_OnSunday". It sorts after "OnSaturday" because "u" follows "a".
			return (string)resourceProvider.GetResource("Update_OnSunday");
		}

		#endregion [<] ResourceID: Update_OnSunday

		#region [>] ResourceID: Update_OnThursday

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_OnThursday(this IResourceProvider resourceProvider)
		{
			// A null receiver is rejected here before the OnThursday lookup.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_OnThursday". It comes before "OnTuesday" because "h" precedes "u".
			return (string)resourceProvider.GetResource("Update_OnThursday");
		}

		#endregion [<] ResourceID: Update_OnThursday

		#region [>] ResourceID: Update_OnTuesday

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_OnTuesday(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_OnTuesday". Each call asks the provider again, with no stored copy.
			return (string)resourceProvider.GetResource("Update_OnTuesday");
		}

		#endregion [<] ResourceID: Update_OnTuesday

		#region [>] ResourceID: Update_OnWednesday

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_OnWednesday(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_OnWednesday", the last On key in sorted order.
			return (string)resourceProvider.GetResource("Update_OnWednesday");
		}

		#endregion [<] ResourceID: Update_OnWednesday

		#region [>] ResourceID: Update_Periodically

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Periodically(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_Periodically". The cast throws InvalidCastException if the stored value
			// is of another type.
			return (string)resourceProvider.GetResource("Update_Periodically");
		}

		#endregion [<] ResourceID: Update_Periodically

		#region [>] ResourceID: Update_ProxyAddress

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_ProxyAddress(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_ProxyAddress". The three Proxy keys sort as Address, Port,
			// ServerAddressMustBeSpecified.
			return (string)resourceProvider.GetResource("Update_ProxyAddress");
		}

		#endregion [<] ResourceID: Update_ProxyAddress

		#region [>] ResourceID: Update_ProxyPort

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_ProxyPort(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_ProxyPort". The text is returned unformatted, with no port number
			// inserted by this code.
			return (string)resourceProvider.GetResource("Update_ProxyPort");
		}

		#endregion [<] ResourceID: Update_ProxyPort

		#region [>] ResourceID: Update_ProxyServerAddressMustBeSpecified

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_ProxyServerAddressMustBeSpecified(this IResourceProvider resourceProvider)
		{
			// Example: calling GetString_Update_ProxyServerAddressMustBeSpecified on a null
			// provider throws ArgumentNullException from this line.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_ProxyServerAddressMustBeSpecified". Exceptions from GetResource
			// pass through unchanged.
			return (string)resourceProvider.GetResource("Update_ProxyServerAddressMustBeSpecified");
		}

		#endregion [<] ResourceID: Update_ProxyServerAddressMustBeSpecified

		#region [>] ResourceID: Update_RecordNumber

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_RecordNumber(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_RecordNumber". A null result is handed back as null rather than
			// replaced.
			return (string)resourceProvider.GetResource("Update_RecordNumber");
		}

		#endregion [<] ResourceID: Update_RecordNumber

		#region [>] ResourceID: Update_RequestingUpdate

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_RequestingUpdate(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_RequestingUpdate", which is separate from
			// "Update_ErrorRequestingUpdate" requested earlier.
			return (string)resourceProvider.GetResource("Update_RequestingUpdate");
		}

		#endregion [<] ResourceID: Update_RequestingUpdate

		#region [>] ResourceID: Update_Schedule

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Schedule(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_Schedule". No culture is passed, so the provider decides which text
			// to return.
			return (string)resourceProvider.GetResource("Update_Schedule");
		}

		#endregion [<] ResourceID: Update_Schedule

		#region [>] ResourceID: Update_Source

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Source(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Passes the short key "Update_Source". The longer "Update_SourceIncorrect" has its
			// own accessor directly below.
			return (string)resourceProvider.GetResource("Update_Source");
		}

		#endregion [<] ResourceID: Update_Source

		#region [>] ResourceID: Update_SourceIncorrect

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_SourceIncorrect(this IResourceProvider resourceProvider)
		{
			// The SourceIncorrect lookup below runs only after this null check passes.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_SourceIncorrect". It is an exact literal, so the shorter "Update_Source"
			// value is never returned here.
			return (string)resourceProvider.GetResource("Update_SourceIncorrect");
		}

		#endregion [<] ResourceID: Update_SourceIncorrect

		#region [>] ResourceID: Update_State

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_State(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_State". A value from the provider that is not a string makes the
			// cast throw InvalidCastException.
			return (string)resourceProvider.GetResource("Update_State");
		}

		#endregion [<] ResourceID: Update_State

		#region [>] ResourceID: Update_SubsystemName

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_SubsystemName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_SubsystemName". It is separate from "Settings_SubsystemName", so
			// each subsystem label can hold its own text.
			return (string)resourceProvider.GetResource("Update_SubsystemName");
		}

		#endregion [<] ResourceID: Update_SubsystemName

		#region [>] ResourceID: Update_Time

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Time(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_Time". The longer "Update_TimeoutUnitMeasure" belongs to the next
			// accessor.
			return (string)resourceProvider.GetResource("Update_Time");
		}

		#endregion [<] ResourceID: Update_Time

		#region [>] ResourceID: Update_TimeoutUnitMeasure

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_TimeoutUnitMeasure(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_TimeoutUnitMeasure". The text is returned as stored, and no timeout
			// value is combined with it here.
			return (string)resourceProvider.GetResource("Update_TimeoutUnitMeasure");
		}

		#endregion [<] ResourceID: Update_TimeoutUnitMeasure

		#region [>] ResourceID: Update_UnknownStatus

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UnknownStatus(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_UnknownStatus". It sorts before the Update keys that start "Up"
			// because "n" precedes "p".
			return (string)resourceProvider.GetResource("Update_UnknownStatus");
		}

		#endregion [<] ResourceID: Update_UnknownStatus

		#region [>] ResourceID: Update_UpdateAborting

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UpdateAborting(this IResourceProvider resourceProvider)
		{
			// This check is the same as all the others, so a null provider fails the same way for
			// the UpdateAborting key.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_UpdateAborting". It is a separate key from "Update_Abort" at the top
			// of the group.
			return (string)resourceProvider.GetResource("Update_UpdateAborting");
		}

		#endregion [<] ResourceID: Update_UpdateAborting

		#region [>] ResourceID: Update_UpdateAsBases

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UpdateAsBases(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_UpdateAsBases". A null entry is returned as null, and nothing
			// substitutes a default.
			return (string)resourceProvider.GetResource("Update_UpdateAsBases");
		}

		#endregion [<] ResourceID: Update_UpdateAsBases

		#region [>] ResourceID: Update_UpdateAvBases

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UpdateAvBases(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_UpdateAvBases". Like the As/Av pairs earlier, it sorts after its "As"
			// counterpart.
			return (string)resourceProvider.GetResource("Update_UpdateAvBases");
		}

		#endregion [<] ResourceID: Update_UpdateAvBases

		#region [>] ResourceID: Update_UpdateNow

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UpdateNow(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_UpdateNow". Each call runs a new lookup with no cached value.
			return (string)resourceProvider.GetResource("Update_UpdateNow");
		}

		#endregion [<] ResourceID: Update_UpdateNow

		#region [>] ResourceID: Update_UpdatePending

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UpdatePending(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_UpdatePending". It sorts before "Update_Updating" because "e"
			// precedes "i".
			return (string)resourceProvider.GetResource("Update_UpdatePending");
		}

		#endregion [<] ResourceID: Update_UpdatePending

		#region [>] ResourceID: Update_Updating

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Updating(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_Updating". Any exception from the provider escapes unchanged.
			return (string)resourceProvider.GetResource("Update_Updating");
		}

		#endregion [<] ResourceID: Update_Updating

		#region [>] ResourceID: Update_UseProxy

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UseProxy(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Passes "Update_UseProxy". It is a separate key from "Update_UseProxyAuthentication",
			// which the next accessor requests.
			return (string)resourceProvider.GetResource("Update_UseProxy");
		}

		#endregion [<] ResourceID: Update_UseProxy

		#region [>] ResourceID: Update_UseProxyAuthentication

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_UseProxyAuthentication(this IResourceProvider resourceProvider)
		{
			// The guard comes first, so the longer UseProxyAuthentication key is never requested
			// for a null provider.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_UseProxyAuthentication". A value that is not a string makes the cast
			// throw InvalidCastException.
			return (string)resourceProvider.GetResource("Update_UseProxyAuthentication");
		}

		#endregion [<] ResourceID: Update_UseProxyAuthentication

		#region [>] ResourceID: Update_WeekDayFr

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_WeekDayFr(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_WeekDayFr", the first of seven WeekDay keys, which sort
			// alphabetically by their two-letter endings.
			return (string)resourceProvider.GetResource("Update_WeekDayFr");
		}

		#endregion [<] ResourceID: Update_WeekDayFr

		#region [>] ResourceID: Update_WeekDayMo

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_WeekDayMo(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_WeekDayMo". It is a separate entry from "Update_OnMonday".
			return (string)resourceProvider.GetResource("Update_WeekDayMo");
		}

		#endregion [<] ResourceID: Update_WeekDayMo

		#region [>] ResourceID: Update_WeekDaySa

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_WeekDaySa(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_WeekDaySa". The text is returned as the provider stores it.
			return (string)resourceProvider.GetResource("Update_WeekDaySa");
		}

		#endregion [<] ResourceID: Update_WeekDaySa

		#region [>] ResourceID: Update_WeekDaySu

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_WeekDaySu(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_WeekDaySu". It sorts after "Sa" because "u" follows "a".
			return (string)resourceProvider.GetResource("Update_WeekDaySu");
		}

		#endregion [<] ResourceID: Update_WeekDaySu

		#region [>] ResourceID: Update_WeekDayTh

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_WeekDayTh(this IResourceProvider resourceProvider)
		{
			// The null check for the WeekDayTh accessor works like the others: it throws before
			// any lookup.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Update_WeekDayTh". It comes before "Tu" because "h" precedes "u".
			return (string)resourceProvider.GetResource("Update_WeekDayTh");
		}

		#endregion [<] ResourceID: Update_WeekDayTh

		#region [>] ResourceID: Update_WeekDayTu

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_WeekDayTu(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Update_WeekDayTu". A null value from the provider is returned as null.
			return (string)resourceProvider.GetResource("Update_WeekDayTu");
		}

		#endregion [<] ResourceID: Update_WeekDayTu

		#region [>] ResourceID: Update_WeekDayWe

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_WeekDayWe(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Update_WeekDayWe", the last of the WeekDay keys.
			return (string)resourceProvider.GetResource("Update_WeekDayWe");
		}

		#endregion [<] ResourceID: Update_WeekDayWe

		#region [>] ResourceID: Update_Weekly

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Update_Weekly(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Update_Weekly". It sorts after the WeekDay keys because "l" follows "d", and it
			// ends the Update_ group.
			return (string)resourceProvider.GetResource("Update_Weekly");
		}

		#endregion [<] ResourceID: Update_Weekly

		#region [>] ResourceID: Updater_AdminKitCannotConnectToServer

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitCannotConnectToServer(this IResourceProvider resourceProvider)
		{
			// The Updater_ accessors that follow all start with this same guard and ParamName.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Updater_AdminKitCannotConnectToServer". Updater_ keys come after every
			// Update_ key in this sorted list.
			return (string)resourceProvider.GetResource("Updater_AdminKitCannotConnectToServer");
		}

		#endregion [<] ResourceID: Updater_AdminKitCannotConnectToServer

		#region [>] ResourceID: Updater_AdminKitConnectionError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitConnectionError(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Updater_AdminKitConnectionError". It sorts before the Nagent and Server
			// variants because "e" precedes "n" and "s".
			return (string)resourceProvider.GetResource("Updater_AdminKitConnectionError");
		}

		#endregion [<] ResourceID: Updater_AdminKitConnectionError

		#region [>] ResourceID: Updater_AdminKitConnectionNagentError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitConnectionNagentError(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Updater_AdminKitConnectionNagentError" exactly as spelled. The literal is
			// passed without change.
			return (string)resourceProvider.GetResource("Updater_AdminKitConnectionNagentError");
		}

		#endregion [<] ResourceID: Updater_AdminKitConnectionNagentError

		#region [>] ResourceID: Updater_AdminKitConnectionServerError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitConnectionServerError(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Updater_AdminKitConnectionServerError". Exceptions from GetResource reach the
			// caller directly.
			return (string)resourceProvider.GetResource("Updater_AdminKitConnectionServerError");
		}

		#endregion [<] ResourceID: Updater_AdminKitConnectionServerError

		#region [>] ResourceID: Updater_AdminKitErrorInOperation

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitErrorInOperation(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Updater_AdminKitErrorInOperation". The cast throws InvalidCastException
			// for a value that is not a string.
			return (string)resourceProvider.GetResource("Updater_AdminKitErrorInOperation");
		}

		#endregion [<] ResourceID: Updater_AdminKitErrorInOperation

		#region [>] ResourceID: Updater_AdminKitFailure

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitFailure(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Updater_AdminKitFailure". A null result passes through the cast as null.
			return (string)resourceProvider.GetResource("Updater_AdminKitFailure");
		}

		#endregion [<] ResourceID: Updater_AdminKitFailure

		#region [>] ResourceID: Updater_AdminKitServerBusy

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitServerBusy(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Updater_AdminKitServerBusy". Each call goes to the provider again.
			return (string)resourceProvider.GetResource("Updater_AdminKitServerBusy");
		}

		#endregion [<] ResourceID: Updater_AdminKitServerBusy

		#region [>] ResourceID: Updater_AdminKitUnknownError

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitUnknownError(this IResourceProvider resourceProvider)
		{
			// Example: calling GetString_Updater_AdminKitUnknownError on a null provider throws
			// ArgumentNullException here, and no lookup takes place.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Updater_AdminKitUnknownError". The text comes back unformatted, as the provider
			// stores it.
			return (string)resourceProvider.GetResource("Updater_AdminKitUnknownError");
		}

		#endregion [<] ResourceID: Updater_AdminKitUnknownError

		#region [>] ResourceID: Updater_AdminKitWrongArguments

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitWrongArguments(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Updater_AdminKitWrongArguments". It sorts before "WrongReceiverId" because
			// "a" precedes "r".
			return (string)resourceProvider.GetResource("Updater_AdminKitWrongArguments");
		}

		#endregion [<] ResourceID: Updater_AdminKitWrongArguments

		#region [>] ResourceID: Updater_AdminKitWrongReceiverId

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AdminKitWrongReceiverId(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Updater_AdminKitWrongReceiverId", the last of the AdminKit keys in sorted
			// order.
			return (string)resourceProvider.GetResource("Updater_AdminKitWrongReceiverId");
		}

		#endregion [<] ResourceID: Updater_AdminKitWrongReceiverId

		#region [>] ResourceID: Updater_AntivirusBasesName

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_AntivirusBasesName(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Updater_AntivirusBasesName". It follows the AdminKit keys because "n"
			// follows "d" in the sort.
			return (string)resourceProvider.GetResource("Updater_AntivirusBasesName");
		}

		#endregion [<] ResourceID: Updater_AntivirusBasesName

		#region [>] ResourceID: Updater_BasesCheckFailed

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_BasesCheckFailed(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Updater_BasesCheckFailed". It is a separate entry from "Update_BasesCreated" in
			// the earlier group.
			return (string)resourceProvider.GetResource("Updater_BasesCheckFailed");
		}

		#endregion [<] ResourceID: Updater_BasesCheckFailed

		#region [>] ResourceID: Updater_Cancelled

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_Cancelled(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Requests "Updater_Cancelled", spelled with a double l. The accessor for
			// "Update_CanceledByUser" uses a different literal.
			return (string)resourceProvider.GetResource("Updater_Cancelled");
		}

		#endregion [<] ResourceID: Updater_Cancelled

		#region [>] ResourceID: Updater_CantConnectAdminServer

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_CantConnectAdminServer(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Fetches "Updater_CantConnectAdminServer". It sorts after "Cancelled" because "t"
			// follows "c".
			return (string)resourceProvider.GetResource("Updater_CantConnectAdminServer");
		}

		#endregion [<] ResourceID: Updater_CantConnectAdminServer

		#region [>] ResourceID: Updater_CantConnectInetServer

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_CantConnectInetServer(this IResourceProvider resourceProvider)
		{
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Looks up "Updater_CantConnectInetServer". Any provider exception is passed on to the
			// caller unchanged.
			return (string)resourceProvider.GetResource("Updater_CantConnectInetServer");
		}

		#endregion [<] ResourceID: Updater_CantConnectInetServer

		#region [>] ResourceID: Updater_CantConnectToProxy

		/// <summary>
		/// Получение ресурсов
		/// </summary>
		/// <param name="resourceProvider">Provider of resources</param>
		public static string GetString_Updater_CantConnectToProxy(this IResourceProvider resourceProvider)
		{
			// This is the last guard in the list, and it works the same way as all the guards
			// above it.
			if (resourceProvider == null) { throw new ArgumentNullException("resourceProvider"); }
			// Key "Updater_CantConnectToProxy", the last key in sorted order. A key that sorts
			// later would go after this region, just before the class ends.
			return (string)resourceProvider.GetResource("Updater_CantConnectToProxy");
		}

		#endregion [<] ResourceID: Updater_CantConnectToProxy
    }
}
