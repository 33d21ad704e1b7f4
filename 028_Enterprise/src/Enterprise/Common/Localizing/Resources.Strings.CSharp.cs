namespace Enterprise.Common.Localizing
{
   using System;
    
   using Enterprise.Common;
    using Enterprise.Common.Localizing;
    
   /// <summary>
   /// Provides extension methods for some product resources.
   /// </summary>
   public static partial class ResourcesStringsResourceProviderHelper
   {
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AdEditableList_ToolTip_EdgeRole(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         // Every helper in this partial static class works the same way. It rejects a null
         // provider, reads one fixed key, and casts the result to string. These are extension
         // methods, so a call like provider.GetString_X() compiles and runs even when provider is
         // null. This check turns that case into an ArgumentNullException at the call site instead
         // of a NullReferenceException from inside GetResource.
         if ((resourceProvider == null))
         {
            // This literal is reported as ArgumentNullException.ParamName, so it must keep
            // matching the parameter name. If the parameter is renamed and this string is not, the
            // exception names a parameter that no longer exists.
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The key literal decides which entry is read, not the method name. Renaming the method
         // changes nothing at runtime, but editing the key points it at a different entry. The
         // explicit cast passes a null result through as null and throws InvalidCastException if
         // the provider returns a non-string object for this key.
         return ((string)(resourceProvider.GetResource("AdEditableList_ToolTip_EdgeRole")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AdminConsole_ProductNameBottom(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AdminConsole_ProductNameTop. Changing the text of one leaves
         // the other as it was, so the two must be edited together to stay consistent.
         return ((string)(resourceProvider.GetResource("AdminConsole_ProductNameBottom")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AdminConsole_ProductNameTop(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the counterpart of AdminConsole_ProductNameBottom. Each reads its own entry,
         // and neither is derived from the other.
         return ((string)(resourceProvider.GetResource("AdminConsole_ProductNameTop")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AdObjectsList_ObjectCannotBeResolved(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This entry and AdObjectsList_ObjectResolving are distinct keys under the same prefix.
         // Each is looked up on its own, so one can be present while the other is not.
         return ((string)(resourceProvider.GetResource("AdObjectsList_ObjectCannotBeResolved")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AdObjectsList_ObjectResolving(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This returns only the raw entry. Anything shown alongside it is the caller's concern,
         // since nothing is appended or formatted here.
         return ((string)(resourceProvider.GetResource("AdObjectsList_ObjectResolving")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_BasesCorruptedMessage(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_BasesCorruptedMessage. The antispam and antivirus
         // texts are read from different entries even if they read alike.
         return ((string)(resourceProvider.GetResource("Antispam_BasesCorruptedMessage")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_BasesNotLoaded(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The text comes back exactly as stored. No formatting or trimming is applied before it
         // reaches the caller.
         return ((string)(resourceProvider.GetResource("Antispam_BasesNotLoaded")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Blacklisted(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This entry is independent of Antispam_Trusted and the other Antispam_ status keys. Each
         // is fetched by its own literal.
         return ((string)(resourceProvider.GetResource("Antispam_Blacklisted")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Clean(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_Verdict_Clean. Changing one of the two texts does
         // not affect the other.
         return ((string)(resourceProvider.GetResource("Antispam_Clean")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Delete(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from AsSettingsPane_Action and the other Antispam_ keys. The
         // provider receives this literal exactly as written.
         return ((string)(resourceProvider.GetResource("Antispam_Delete")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_EnablePostmasterAddressExclusion(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is a single fixed key with no argument. Callers cannot pick a variant through this
         // method.
         return ((string)(resourceProvider.GetResource("Antispam_EnablePostmasterAddressExclusion")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_EnablingProxyRequiresServerNameOrIp(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The entry is returned unformatted. If the text is meant to be combined with other
         // values, the caller does that.
         return ((string)(resourceProvider.GetResource("Antispam_EnablingProxyRequiresServerNameOrIp")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_EnterDnsZone(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This prompt text is separate from Antispam_NotAValidZone. The two are looked up
         // independently.
         return ((string)(resourceProvider.GetResource("Antispam_EnterDnsZone")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_EnterEmail(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This entry is independent of AsSettingsPane_EnableBlackEmail, even though both sit near
         // e-mail settings.
         return ((string)(resourceProvider.GetResource("Antispam_EnterEmail")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_EnterIP(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antispam_NotAValidIp. Each entry must be kept on its own in
         // every resource set.
         return ((string)(resourceProvider.GetResource("Antispam_EnterIP")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_EnterZoneWeight(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The entry is returned as stored. Any value it refers to is supplied by the caller, not
         // by this method.
         return ((string)(resourceProvider.GetResource("Antispam_EnterZoneWeight")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_ExternalAsServicesSettings(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antispam_OtherSettings. Both are fetched by literal, so they
         // can differ per culture.
         return ((string)(resourceProvider.GetResource("Antispam_ExternalAsServicesSettings")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_FilteringLevel0(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is one of four keys with the suffixes 0 to 3. The digit is part of the literal, so
         // there is no computed index. Each level has its own method, and a fifth level would need
         // a new method and a new key.
         return ((string)(resourceProvider.GetResource("Antispam_FilteringLevel0")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_FilteringLevel1(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is level 1 of the 0 to 3 set. The digit is fixed in the key text, not passed in.
         return ((string)(resourceProvider.GetResource("Antispam_FilteringLevel1")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_FilteringLevel2(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is level 2 of the 0 to 3 set. Its key is separate from
         // Antispam_ToolTipFilteringLevel2, which holds the matching tooltip.
         return ((string)(resourceProvider.GetResource("Antispam_FilteringLevel2")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_FilteringLevel3(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the last of the four level keys. Nothing here guards a range, because the
         // method takes no level argument.
         return ((string)(resourceProvider.GetResource("Antispam_FilteringLevel3")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Formal(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This entry is looked up by its exact literal. Nothing is derived from the method name.
         return ((string)(resourceProvider.GetResource("Antispam_Formal")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_NotAValidIp(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antispam_EnterIP, so the message and the prompt are read from
         // different entries.
         return ((string)(resourceProvider.GetResource("Antispam_NotAValidIp")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_NotAValidZone(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the counterpart of Antispam_EnterDnsZone. Each key is read on its own.
         return ((string)(resourceProvider.GetResource("Antispam_NotAValidZone")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_OtherSettings(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antispam_ExternalAsServicesSettings. Neither is built from
         // the other.
         return ((string)(resourceProvider.GetResource("Antispam_OtherSettings")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Pass(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_Notification_MessagePassed. The antispam and
         // antivirus texts do not share an entry.
         return ((string)(resourceProvider.GetResource("Antispam_Pass")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_ProbableSpam(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This entry is independent of Antispam_Spam and of AsSettingsPane_EnableProbableVerdict.
         // Each is fetched by its own literal.
         return ((string)(resourceProvider.GetResource("Antispam_ProbableSpam")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Reject(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antispam_Delete and Antispam_Pass. The three are separate
         // entries.
         return ((string)(resourceProvider.GetResource("Antispam_Reject")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_ReportCaption(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_ReportCaption and the other report caption keys.
         // Each caption is read from its own entry.
         return ((string)(resourceProvider.GetResource("Antispam_ReportCaption")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Spam(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is a single fixed key. A null result is passed through by the cast, not replaced
         // with any default.
         return ((string)(resourceProvider.GetResource("Antispam_Spam")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_ToolTipFilteringLevel0(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This tooltip key pairs with Antispam_FilteringLevel0 but is read separately. Editing
         // one does not change the other.
         return ((string)(resourceProvider.GetResource("Antispam_ToolTipFilteringLevel0")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_ToolTipFilteringLevel1(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the tooltip for level 1. Its key is separate from Antispam_FilteringLevel1.
         return ((string)(resourceProvider.GetResource("Antispam_ToolTipFilteringLevel1")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_ToolTipFilteringLevel2(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the tooltip for level 2. The digit is part of the literal key.
         return ((string)(resourceProvider.GetResource("Antispam_ToolTipFilteringLevel2")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_ToolTipFilteringLevel3(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the tooltip for level 3, the highest suffix among these methods. Nothing
         // computes the suffix.
         return ((string)(resourceProvider.GetResource("Antispam_ToolTipFilteringLevel3")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_Trusted(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antispam_Blacklisted and Antispam_Clean. Each entry is
         // fetched independently.
         return ((string)(resourceProvider.GetResource("Antispam_Trusted")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antispam_UnhandledException(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The text is returned unchanged. Any exception detail shown with it comes from the
         // caller.
         return ((string)(resourceProvider.GetResource("Antispam_UnhandledException")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_BasesCorruptedMessage(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antispam_BasesCorruptedMessage, even though the names differ
         // only in prefix.
         return ((string)(resourceProvider.GetResource("Antivirus_BasesCorruptedMessage")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_MailboxReportCaption(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is one of several caption keys: Antivirus_ReportCaption,
         // Antivirus_TransportReportCaption, and this one. Each reads its own entry.
         return ((string)(resourceProvider.GetResource("Antivirus_MailboxReportCaption")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_AdministratorNotificationSubjectTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This subject entry is separate from
         // Antivirus_Notification_AdministratorNotificationTemplate, which holds its own text.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_AdministratorNotificationSubjectTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_AdministratorNotificationTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the body text counterpart of the subject key above. Any formatting happens in
         // the caller, because this method returns the entry unchanged.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_AdministratorNotificationTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_CleanedObjectList(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_Notification_CleanedObjectTemplate. The two are
         // looked up independently.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_CleanedObjectList")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_CleanedObjectTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The entry is returned as stored. Substituting values into it is left to the caller.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_CleanedObjectTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_CorruptedObjectTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is one of several ...ObjectTemplate keys. Each object state has its own entry and
         // its own method.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_CorruptedObjectTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_DeletedObjectList(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_Notification_DeletedObjectTemplate. Neither is
         // derived from the other.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_DeletedObjectList")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_DeletedObjectTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The entry comes back unformatted. The caller supplies any values it combines with this
         // text.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_DeletedObjectTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_InfectedObjectTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antivirus_Verdict_Infected. The notification text and the
         // verdict text are separate entries.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_InfectedObjectTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_ListBulletTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is returned exactly as stored. Nothing here applies it to list items.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_ListBulletTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_MessageBackuped(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The key literal is used exactly as written, so it must match the entry name character
         // for character.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_MessageBackuped")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_MessageBlocked(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from the other Antivirus_Notification_Message... keys. Each
         // outcome text has its own entry.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_MessageBlocked")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_MessageDeleted(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antispam_Delete. The antivirus and antispam texts are read
         // separately.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_MessageDeleted")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_MessageNotBackuped(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the counterpart of Antivirus_Notification_MessageBackuped. The key literal must
         // match its entry exactly as spelled.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_MessageNotBackuped")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_MessagePassed(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antispam_Pass. Each text is fetched by its own literal.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_MessagePassed")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_ProtectedObjectTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is one of the ...ObjectTemplate keys. It is read on its own and returned
         // unformatted.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_ProtectedObjectTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_RecepientNotificationTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The key literal must match the entry name exactly as spelled here. A corrected spelling
         // would look up a different entry.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_RecepientNotificationTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_SenderNotificationTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the sender-side counterpart of the recipient template key. Each reads a
         // separate entry.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_SenderNotificationTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Notification_SuspectedObjectTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_Verdict_Suspicious. The notification text and the
         // verdict text do not share an entry.
         return ((string)(resourceProvider.GetResource("Antivirus_Notification_SuspectedObjectTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_NotificationFromMailbox_AdministratorNotificationTemplate(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antivirus_Notification_AdministratorNotificationTemplate. The
         // NotificationFromMailbox prefix makes it a separate entry.
         return ((string)(resourceProvider.GetResource("Antivirus_NotificationFromMailbox_AdministratorNotificationTemplate")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_ReportCaption(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the general caption. The mailbox and transport captions are separate keys with
         // their own methods.
         return ((string)(resourceProvider.GetResource("Antivirus_ReportCaption")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_TransportAgent(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_VsapiAgent. Each name text is read independently.
         return ((string)(resourceProvider.GetResource("Antivirus_TransportAgent")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_TransportReportCaption(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_ReportCaption and Antivirus_MailboxReportCaption.
         return ((string)(resourceProvider.GetResource("Antivirus_TransportReportCaption")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_AccessDenied(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is one of the Antivirus_Verdict_ keys. Each verdict text is its own entry, and
         // none is built from another.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_AccessDenied")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Canceled(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This verdict text is fetched by its fixed literal. A null result comes back as null.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Canceled")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Clean(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antispam_Clean, even though both names end in Clean.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Clean")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Corrupted(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antivirus_Notification_CorruptedObjectTemplate.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Corrupted")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Disinfected(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This verdict entry is independent of the Cleaned... notification keys.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Disinfected")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Failure(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The verdict text is returned unchanged. Failure details, if any, are added by the
         // caller.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Failure")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Infected(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_Notification_InfectedObjectTemplate.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Infected")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_LicenseViolation(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is a single fixed verdict key. Nothing here varies it by license state.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_LicenseViolation")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Nonscanned(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The key literal is matched exactly as written, so its spelling must stay in step with
         // the entry.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Nonscanned")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_PasswordProtected(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antivirus_Notification_ProtectedObjectTemplate.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_PasswordProtected")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Skipped(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This verdict key is separate from Antivirus_Verdict_Nonscanned. Each has its own entry.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Skipped")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_Suspicious(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_Notification_SuspectedObjectTemplate.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_Suspicious")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_Verdict_TimedOut(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This verdict text is returned as stored. Any timeout value shown with it comes from the
         // caller.
         return ((string)(resourceProvider.GetResource("Antivirus_Verdict_TimedOut")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_Antivirus_VsapiAgent(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from Antivirus_TransportAgent.
         return ((string)(resourceProvider.GetResource("Antivirus_VsapiAgent")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AntivirusBusinessRules_MessageWasSkippedDueToWhitelistedRecipient(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The key literal is long but must match the entry name exactly. Nothing shortens or
         // derives it.
         return ((string)(resourceProvider.GetResource("AntivirusBusinessRules_MessageWasSkippedDueToWhitelistedRecipient")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_Action(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_ActionNoColon. The two are different entries,
         // so changing one text leaves the other unchanged.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_Action")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_ActionNoColon(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the counterpart of AsSettingsPane_Action. This method does not strip any
         // character from that entry; it reads its own key.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_ActionNoColon")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_AddPrefix(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The text is returned unchanged. Combining it with other text is the caller's concern.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_AddPrefix")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_AddSpamConfidenceLevelHeader(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This header key is independent of the Antispam_ status keys.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_AddSpamConfidenceLevelHeader")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_Advanced(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_AdvancedDnsHeader.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_Advanced")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_AdvancedDnsHeader(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from AsSettingsPane_Advanced and AsSettingsPane_DNSBLHeader.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_AdvancedDnsHeader")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_BlackWhiteSettings(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_BlackWhiteSettingsHeader. The Header suffix
         // makes it a different entry.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_BlackWhiteSettings")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_BlackWhiteSettingsHeader(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the Header variant of AsSettingsPane_BlackWhiteSettings. Each is read on its
         // own.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_BlackWhiteSettingsHeader")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_CheckTrustedConnections(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is fetched by its exact literal. A missing provider is rejected before any
         // lookup.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_CheckTrustedConnections")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_CloudTimeout(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_DnsTimeout. The two timeout texts do not share
         // an entry.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_CloudTimeout")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_Content(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The entry is returned as stored, with no formatting applied.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_Content")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_CustomDnsblList(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from AsSettingsPane_EnableDnsbl and AsSettingsPane_DNSBLHeader.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_CustomDnsblList")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_CustomSURBLList(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_EnableCustomSurblList. Note that the key
         // literal uses SURBL in upper case.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_CustomSURBLList")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_Digits(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is independent of AsSettingsPane_Dots. Each is fetched by its own literal.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_Digits")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_DNSBLHeader(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key differs from AsSettingsPane_DnsBlHeaders in both letter case and the trailing
         // s, so the two keys read separate entries.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_DNSBLHeader")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_DnsBlHeaders(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the plural counterpart of AsSettingsPane_DNSBLHeader. Each key is passed to the
         // provider exactly as written.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_DnsBlHeaders")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_DnsTimeout(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_CloudTimeout.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_DnsTimeout")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_Dots(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is independent of AsSettingsPane_Digits.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_Dots")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableBlackEmail(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from AsSettingsPane_EnableBlackIp and Antispam_EnterEmail.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableBlackEmail")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableBlackIp(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_EnableBlackEmail and Antispam_EnterIP.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableBlackIp")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableCustomSurblList(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_EnableDefaultSurblList and
         // AsSettingsPane_CustomSURBLList.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableCustomSurblList")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_Enabled(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is a single general key. Each specific Enable... entry has its own method instead
         // of reusing this one.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_Enabled")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableDefaultSurblList(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This is the counterpart of AsSettingsPane_EnableCustomSurblList. Each is read
         // independently.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableDefaultSurblList")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableDnsbl(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_CustomDnsblList.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableDnsbl")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableDynamicDnsResolve(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is fetched by its exact literal, with no fallback to another key.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableDynamicDnsResolve")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableGsg(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // The key literal is used as written. Nothing here expands or derives it.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableGsg")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnablePdf(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_EnableRtf. Each format option has its own
         // entry.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnablePdf")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableProbableVerdict(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is distinct from Antispam_ProbableSpam, which holds the verdict text itself.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableProbableVerdict")));
      }
      
      /// <summary>
      /// Looks up localized resource of type System.String.
      /// </summary>
      public static string GetString_AsSettingsPane_EnableRtf(this Enterprise.Common.Localizing.IResourceProvider resourceProvider)
      {
         if ((resourceProvider == null))
         {
            throw new System.ArgumentNullException("resourceProvider");
         }
         // This key is separate from AsSettingsPane_EnablePdf. Like every helper here, it returns
         // null when the provider yields null.
         return ((string)(resourceProvider.GetResource("AsSettingsPane_EnableRtf")));
      }
   }
}
