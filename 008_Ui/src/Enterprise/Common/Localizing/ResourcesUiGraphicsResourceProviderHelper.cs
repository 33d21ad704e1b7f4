/*
 * Exposes each icon resource of an IResourceProvider as a typed extension method, so callers write
 * provider.GetIcon_Settings() instead of passing a string key and casting the result. Every method
 * follows the same path: it rejects a null provider, asks GetResource for one fixed key, and casts
 * the returned object to System.Drawing.Icon. The class holds no fields, so the methods can be
 * called in any order, and each call goes back to the provider for its answer.
 */
namespace Enterprise.Common.Localizing
{
    using System;
    using Enterprise.Common.Localizing;
    using System.Drawing;

    /// <summary>
    /// Provides names of resources specified in resource file.
    /// </summary>
    public static class ResourcesUiGraphicsResourceProviderHelper
    {
        /// <remarks>
        /// <code>AddServer: </code>
        /// <br /><img src="AddServer.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_AddServer(this IResourceProvider resourceProvider)
        {
            // An extension method can be called on a null reference without an immediate
            // NullReferenceException, so this explicit check is what turns a missing provider into
            // an argument error before any lookup.
            if (resourceProvider == null)
			{
				// The parameter name is written as a literal, so renaming the parameter would
				// leave this message naming the old one; the same holds in every method below.
				throw new ArgumentNullException("resourceProvider");
			}

            // The key is passed to GetResource as is. The explicit cast turns a null result into
            // null, returns an Icon unchanged, and throws InvalidCastException for any other type,
            // such as a Bitmap stored under this key.
            return (Icon)resourceProvider.GetResource("AddServer");
        }

        /// <remarks>
        /// <code>AsPolicy: </code>
        /// <br /><img src="AsPolicy.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_AsPolicy(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Looks up "AsPolicy"; the key literal is separate from the method name, so renaming
            // the method does not change which resource is read.
            return (Icon)resourceProvider.GetResource("AsPolicy");
        }

        /// <remarks>
        /// <code>AsProtectionSettings: </code>
        /// <br /><img src="AsProtectionSettings.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_AsProtectionSettings(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Calling provider.GetIcon_AsProtectionSettings() passes "AsProtectionSettings" here;
            // a non-Icon object under that key ends in InvalidCastException, not null.
            return (Icon)resourceProvider.GetResource("AsProtectionSettings");
        }

        /// <remarks>
        /// <code>AvPolicy: </code>
        /// <br /><img src="AvPolicy.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_AvPolicy(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "AvPolicy"; the guard above ensures GetResource is never called on a null
            // provider.
            return (Icon)resourceProvider.GetResource("AvPolicy");
        }

        /// <remarks>
        /// <code>AvProtectionSettings: </code>
        /// <br /><img src="AvProtectionSettings.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_AvProtectionSettings(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Returns whatever Icon GetResource hands back for "AvProtectionSettings"; nothing is
            // cached here, so repeated calls ask the provider again.
            return (Icon)resourceProvider.GetResource("AvProtectionSettings");
        }

        /// <remarks>
        /// <code>ClearFilter: </code>
        /// <br /><img src="ClearFilter.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_ClearFilter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Key "ClearFilter" sits beside the Filter, LoadFilter and RemoveFilter keys below;
            // each filter action reads its own resource.
            return (Icon)resourceProvider.GetResource("ClearFilter");
        }

        /// <remarks>
        /// <code>Dashboard: </code>
        /// <br /><img src="Dashboard.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Dashboard(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // A provider that returns null for "Dashboard" makes this method return null too, so
            // callers that draw the icon have to handle that case.
            return (Icon)resourceProvider.GetResource("Dashboard");
        }

        /// <remarks>
        /// <code>Delete: </code>
        /// <br /><img src="Delete.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Delete(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Delete"; no other key is tried if the cast fails, and the exception goes
            // straight to the caller.
            return (Icon)resourceProvider.GetResource("Delete");
        }

        /// <remarks>
        /// <code>DeleteMail: </code>
        /// <br /><img src="DeleteMail.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_DeleteMail(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "DeleteMail"; a failing cast or provider call is not caught here, so the
            // exception reaches the caller.
            return (Icon)resourceProvider.GetResource("DeleteMail");
        }

        /// <remarks>
        /// <code>DmwCaption: </code>
        /// <br /><img src="DmwCaption.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_DmwCaption(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Passes "DmwCaption" unchanged; the key is used exactly as the method and its remark
            // spell it.
            return (Icon)resourceProvider.GetResource("DmwCaption");
        }

        /// <remarks>
        /// <code>Filter: </code>
        /// <br /><img src="Filter.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Filter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Filter"; the Icon return type spares callers a cast of their own.
            return (Icon)resourceProvider.GetResource("Filter");
        }

        /// <remarks>
        /// <code>Licensing: </code>
        /// <br /><img src="Licensing.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Licensing(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Licensing"; an Icon stored under the key comes back as the same reference
            // GetResource returned, since a reference cast creates no new object.
            return (Icon)resourceProvider.GetResource("Licensing");
        }

        /// <remarks>
        /// <code>LoadFilter: </code>
        /// <br /><img src="LoadFilter.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_LoadFilter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "LoadFilter"; with the null guard above, this method ends with an Icon, null,
            // or an exception.
            return (Icon)resourceProvider.GetResource("LoadFilter");
        }

        /// <remarks>
        /// <code>Logotype: </code>
        /// <br /><img src="Logotype.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Logotype(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Logotype" as an Icon, so the logo resource must be stored as an icon rather
            // than as a bitmap.
            return (Icon)resourceProvider.GetResource("Logotype");
        }

        /// <remarks>
        /// <code>MailProperties: </code>
        /// <br /><img src="MailProperties.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_MailProperties(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "MailProperties"; a provider holding an Icon under this key yields that Icon,
            // and one returning null yields null.
            return (Icon)resourceProvider.GetResource("MailProperties");
        }

        /// <remarks>
        /// <code>Notifications: </code>
        /// <br /><img src="Notifications.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Notifications(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Notifications"; the key is not normalised here, so matching is whatever the
            // provider's lookup does.
            return (Icon)resourceProvider.GetResource("Notifications");
        }

        /// <remarks>
        /// <code>Property: </code>
        /// <br /><img src="Property.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Property(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Property"; the only side effects are those of the provider call.
            return (Icon)resourceProvider.GetResource("Property");
        }

        /// <remarks>
        /// <code>Quarantine: </code>
        /// <br /><img src="Quarantine.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Quarantine(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Quarantine"; an InvalidCastException here means a non-icon value is stored
            // under this key.
            return (Icon)resourceProvider.GetResource("Quarantine");
        }

        /// <remarks>
        /// <code>Remove: </code>
        /// <br /><img src="Remove.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Remove(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Remove", a key separate from "RemoveFilter" and "RemoveServer", so each gets
            // its own icon.
            return (Icon)resourceProvider.GetResource("Remove");
        }

        /// <remarks>
        /// <code>RemoveFilter: </code>
        /// <br /><img src="RemoveFilter.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_RemoveFilter(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "RemoveFilter"; the result is returned at once with no check on its size or
            // format.
            return (Icon)resourceProvider.GetResource("RemoveFilter");
        }

        /// <remarks>
        /// <code>RemoveServer: </code>
        /// <br /><img src="RemoveServer.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_RemoveServer(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "RemoveServer", the counterpart of the "AddServer" key at the top.
            return (Icon)resourceProvider.GetResource("RemoveServer");
        }

        /// <remarks>
        /// <code>Reports: </code>
        /// <br /><img src="Reports.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Reports(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Reports"; no argument beyond the provider is taken, so the key is fixed at
            // compile time.
            return (Icon)resourceProvider.GetResource("Reports");
        }

        /// <remarks>
        /// <code>SaveOnDisk: </code>
        /// <br /><img src="SaveOnDisk.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_SaveOnDisk(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "SaveOnDisk"; whether a missing resource gives null or an exception is up to
            // the provider, since the cast passes null through.
            return (Icon)resourceProvider.GetResource("SaveOnDisk");
        }

        /// <remarks>
        /// <code>SendToAnalysis: </code>
        /// <br /><img src="SendToAnalysis.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_SendToAnalysis(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "SendToAnalysis" and hands the result back without inspecting it.
            return (Icon)resourceProvider.GetResource("SendToAnalysis");
        }

        /// <remarks>
        /// <code>SendToRecipient: </code>
        /// <br /><img src="SendToRecipient.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_SendToRecipient(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "SendToRecipient", kept separate from the "SendToAnalysis" key above.
            return (Icon)resourceProvider.GetResource("SendToRecipient");
        }

        /// <remarks>
        /// <code>Server: </code>
        /// <br /><img src="Server.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Server(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Server"; this static class keeps no field to cache the icon, so each call
            // goes to the provider.
            return (Icon)resourceProvider.GetResource("Server");
        }

        /// <remarks>
        /// <code>Settings: </code>
        /// <br /><img src="Settings.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Settings(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Settings", distinct from "UpdaterSettings" and the protection settings keys.
            return (Icon)resourceProvider.GetResource("Settings");
        }

        /// <remarks>
        /// <code>Triggers: </code>
        /// <br /><img src="Triggers.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_Triggers(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "Triggers"; the returned Icon goes to the caller, and whether it may be
            // disposed depends on the provider.
            return (Icon)resourceProvider.GetResource("Triggers");
        }

        /// <remarks>
        /// <code>UpdateAs: </code>
        /// <br /><img src="UpdateAs.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_UpdateAs(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "UpdateAs"; it differs from "UpdateAv" below only in its last letter, so a
            // typo would fetch the other icon.
            return (Icon)resourceProvider.GetResource("UpdateAs");
        }

        /// <remarks>
        /// <code>UpdateAv: </code>
        /// <br /><img src="UpdateAv.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_UpdateAv(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "UpdateAv", with the same cast rules as the others: an Icon is returned, null
            // passes through, and other types throw.
            return (Icon)resourceProvider.GetResource("UpdateAv");
        }

        /// <remarks>
        /// <code>UpdaterSettings: </code>
        /// <br /><img src="UpdaterSettings.ico" />
        /// </remarks>
        public static System.Drawing.Icon GetIcon_UpdaterSettings(this IResourceProvider resourceProvider)
        {
            if (resourceProvider == null)
			{
				throw new ArgumentNullException("resourceProvider");
			}

            // Reads "UpdaterSettings", the last key in the class; a new key needs its own method
            // with the same guard, literal and cast.
            return (Icon)resourceProvider.GetResource("UpdaterSettings");
        }
    }
}
