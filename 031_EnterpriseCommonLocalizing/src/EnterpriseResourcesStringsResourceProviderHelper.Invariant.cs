/*
 * Exposes one accessor per fixed resource key, with every key starting with "Installer_". Each
 * accessor reads that key from the IResourceProvider it is given and returns the result typed as
 * String. Every method has the same two-step body: it rejects a null provider, then passes one
 * literal key to GetResource and casts the returned object to String. The class holds no fields or
 * cache. Each call goes straight to the provider, so the result is whatever the provider returns
 * at that moment, and callers need no setup or call order beyond passing a non-null provider.
 */
using System;

namespace Enterprise.Common.Localizing
{
	public static partial class EnterpriseResourcesStringsResourceProviderHelper
	{
		/// <summary>
		/// The key literal equals the method name with the "GetString_" prefix removed, so this
		/// method asks for "Installer_ProgressTextMsiUnpublishAssembliesTemplate". Nothing enforces
		/// the match. Renaming the method leaves the key unchanged, and a misspelt key still
		/// compiles and only shows up when the provider is asked for it.
		/// </summary>
		public static String GetString_Installer_ProgressTextMsiUnpublishAssembliesTemplate(this IResourceProvider resourceProvider)
		{
			// The check is needed because calling an extension method on a null reference does not
			// fail by itself. Without it, the next line would throw NullReferenceException rather
			// than ArgumentNullException naming "resourceProvider", and the provider would never
			// be reached.
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			// This is an explicit reference cast from the provider's object result. A null result
			// passes through as null, and any non-string object throws InvalidCastException. So
			// the caller gets a String, null, or an exception, never a converted value such as a
			// number's ToString().
			return (String)resourceProvider.GetResource("Installer_ProgressTextMsiUnpublishAssembliesTemplate");
		}

		/// <summary>
		/// Two accessors share the PatchFiles stem: this one and the one below. They differ only in
		/// the literal key they pass, "Installer_ProgressTextPatchFiles" versus
		/// "Installer_ProgressTextPatchFilesTemplate". Nothing here links the two values, so each
		/// must exist in the provider on its own.
		/// </summary>
		public static String GetString_Installer_ProgressTextPatchFiles(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextPatchFiles");
		}

		/// <summary>
		/// A missing "Template" key does not fall back to the plain key or the other way round.
		/// Each method makes exactly one GetResource call, and whatever that call returns or throws
		/// reaches the caller unchanged.
		/// </summary>
		public static String GetString_Installer_ProgressTextPatchFilesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextPatchFilesTemplate");
		}

		/// <summary>
		/// No "Template" companion for this key is declared in this class. The same holds for
		/// PublishProduct, RemoveODBC, RMCCPSearch, SetODBCFolders and UnpublishProduct, so code
		/// that builds a key name by appending "Template" would find no accessor here for these
		/// stems.
		/// </summary>
		public static String GetString_Installer_ProgressTextProcessComponents(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextProcessComponents");
		}

		/// <summary>
		/// The null test is written with the constant on the left, as in every method here. For a
		/// reference compared with null it gives the same result as resourceProvider == null,
		/// unless the interface's implementing type is compared through an overloaded operator,
		/// which this form does not involve.
		/// </summary>
		public static String GetString_Installer_ProgressTextPublishComponents(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextPublishComponents");
		}

		/// <summary>
		/// If GetResource itself throws, for example because the provider does not recognise
		/// "Installer_ProgressTextPublishComponentsTemplate", the exception passes straight
		/// through. No method in this class catches anything.
		/// </summary>
		public static String GetString_Installer_ProgressTextPublishComponentsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextPublishComponentsTemplate");
		}

		/// <summary>
		/// Repeated calls each reach the provider again. Two calls a moment apart can return
		/// different strings if the provider's answer changes between them, because nothing is
		/// stored on the way.
		/// </summary>
		public static String GetString_Installer_ProgressTextPublishFeatures(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextPublishFeatures");
		}

		/// <summary>
		/// The accessor does no formatting and no substitution on the returned text. Whatever
		/// placeholders the stored string holds are left for the caller to fill.
		/// </summary>
		public static String GetString_Installer_ProgressTextPublishFeaturesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextPublishFeaturesTemplate");
		}

		/// <summary>
		/// PublishProduct is one of the stems without a "Template" accessor, so only
		/// "Installer_ProgressTextPublishProduct" is ever requested for it.
		/// </summary>
		public static String GetString_Installer_ProgressTextPublishProduct(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextPublishProduct");
		}

		/// <summary>
		/// Trace: a provider whose GetResource returns the string "x" for
		/// "Installer_ProgressTextRegisterClassInfo" makes this method return "x". If it returns an
		/// Int32 instead, the cast throws InvalidCastException before anything is returned.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterClassInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterClassInfo");
		}

		/// <summary>
		/// The parameter name passed to ArgumentNullException is a plain string literal, not
		/// nameof. Renaming the parameter would leave the exception reporting the old name unless
		/// this literal is changed too.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterClassInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterClassInfoTemplate");
		}

		/// <summary>
		/// The ComPlus stem has both a plain and a "Template" accessor, like most stems in this
		/// class. Either can be called without the other.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterComPlus(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterComPlus");
		}

		public static String GetString_Installer_ProgressTextRegisterComPlusTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterComPlusTemplate");
		}

		/// <summary>
		/// Adding an accessor means copying this shape exactly: the null check first, then one
		/// GetResource call with a key equal to the new method's name minus "GetString_". Placing
		/// it in alphabetical order keeps the list searchable.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterExtensionInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterExtensionInfo");
		}

		public static String GetString_Installer_ProgressTextRegisterExtensionInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterExtensionInfoTemplate");
		}

		/// <summary>
		/// For the Fonts pair, the "Register" and "Unregister" stems appear as separate accessors
		/// further down. Each of the four methods asks for its own key and shares nothing with the
		/// others.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterFonts(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterFonts");
		}

		public static String GetString_Installer_ProgressTextRegisterFontsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterFontsTemplate");
		}

		/// <summary>
		/// "MIME" is written in capitals in both the method name and the key. Whether the provider
		/// would also match other casings depends on the provider, not on this class.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterMIMEInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterMIMEInfo");
		}

		public static String GetString_Installer_ProgressTextRegisterMIMEInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterMIMEInfoTemplate");
		}

		/// <summary>
		/// A null returned for "Installer_ProgressTextRegisterProduct" is not turned into an empty
		/// string. Callers that concatenate or format the result must handle null themselves.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterProduct(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterProduct");
		}

		public static String GetString_Installer_ProgressTextRegisterProductTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterProductTemplate");
		}

		/// <summary>
		/// The ProgId key uses the mixed casing "ProgId". Its unregister counterpart further down
		/// asks for "Installer_ProgressTextUnregisterProgIdInfo" with the same casing.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterProgIdInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterProgIdInfo");
		}

		public static String GetString_Installer_ProgressTextRegisterProgIdInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterProgIdInfoTemplate");
		}

		/// <summary>
		/// As in every method here, the return type is String and no exception is wrapped. The
		/// exception types a caller can see are ArgumentNullException, InvalidCastException, or
		/// whatever GetResource throws.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterTypeLibraries(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterTypeLibraries");
		}

		public static String GetString_Installer_ProgressTextRegisterTypeLibrariesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterTypeLibrariesTemplate");
		}

		/// <summary>
		/// Each method is public, so callers outside this namespace can reach it, provided they
		/// have an IResourceProvider instance to pass in.
		/// </summary>
		public static String GetString_Installer_ProgressTextRegisterUser(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterUser");
		}

		public static String GetString_Installer_ProgressTextRegisterUserTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRegisterUserTemplate");
		}

		/// <summary>
		/// In "RemoveDuplicateFiles", "Duplicate" is part of the key. It is not a flag that changes
		/// how the lookup works; the call is the same single GetResource request as everywhere
		/// else.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveDuplicateFiles(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveDuplicateFiles");
		}

		public static String GetString_Installer_ProgressTextRemoveDuplicateFilesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveDuplicateFilesTemplate");
		}

		/// <summary>
		/// The "Remove" and "Write" EnvironmentStrings accessors form two separate pairs. The Write
		/// pair sits near the end of the list because of alphabetical order, not because of any
		/// order in which they must be called.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveEnvironmentStrings(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveEnvironmentStrings");
		}

		public static String GetString_Installer_ProgressTextRemoveEnvironmentStringsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveEnvironmentStringsTemplate");
		}

		/// <summary>
		/// No ordering between accessors is enforced. Calling the Template method before, after or
		/// without the plain one gives the same results, since neither stores anything.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveExistingProducts(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveExistingProducts");
		}

		public static String GetString_Installer_ProgressTextRemoveExistingProductsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveExistingProductsTemplate");
		}

		/// <summary>
		/// The Files and Folders remove pairs follow one after another only because "Files" sorts
		/// before "Folders". Each still performs its own lookup.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveFiles(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveFiles");
		}

		public static String GetString_Installer_ProgressTextRemoveFilesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveFilesTemplate");
		}

		/// <summary>
		/// A provider that throws for unknown keys will make this method throw too. One that
		/// returns null for them will make it return null, so whether a missing key fails or passes
		/// depends on the provider.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveFolders(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveFolders");
		}

		public static String GetString_Installer_ProgressTextRemoveFoldersTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveFoldersTemplate");
		}

		/// <summary>
		/// The IniValues key has a matching "Write" pair further down, and both pairs follow the
		/// plain-plus-"Template" pattern.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveIniValues(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveIniValues");
		}

		public static String GetString_Installer_ProgressTextRemoveIniValuesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveIniValuesTemplate");
		}

		/// <summary>
		/// RemoveODBC has no "Template" accessor in this class. Only the single key
		/// "Installer_ProgressTextRemoveODBC" is requested for this stem.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveODBC(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveODBC");
		}

		/// <summary>
		/// The RegistryValues stem appears with both "Remove" and "Write" prefixes, giving four
		/// accessors. Each is independent and asks the provider once per call.
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveRegistryValues(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveRegistryValues");
		}

		public static String GetString_Installer_ProgressTextRemoveRegistryValuesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveRegistryValuesTemplate");
		}

		/// <summary>
		/// Shortcuts is the last "Remove" stem. The following RMCCPSearch entry sorts after it
		/// because alphabetical order here ignores case, so "Re" comes before "RM".
		/// </summary>
		public static String GetString_Installer_ProgressTextRemoveShortcuts(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveShortcuts");
		}

		public static String GetString_Installer_ProgressTextRemoveShortcutsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRemoveShortcutsTemplate");
		}

		/// <summary>
		/// RMCCPSearch keeps its capitals exactly in the key. It has no "Template" counterpart, so
		/// this is the only key asked for under that stem.
		/// </summary>
		public static String GetString_Installer_ProgressTextRMCCPSearch(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRMCCPSearch");
		}

		/// <summary>
		/// The Rollback stem has three accessors: the plain key, "RollbackCleanup" and
		/// "RollbackTemplate". "RollbackCleanup" gets its own "Template" key as well.
		/// </summary>
		public static String GetString_Installer_ProgressTextRollback(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRollback");
		}

		/// <summary>
		/// RollbackCleanup sorts before RollbackTemplate because "C" comes before "T". This
		/// accessor's "Template" companion follows directly, ahead of the plain Rollback one.
		/// </summary>
		public static String GetString_Installer_ProgressTextRollbackCleanup(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRollbackCleanup");
		}

		public static String GetString_Installer_ProgressTextRollbackCleanupTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRollbackCleanupTemplate");
		}

		/// <summary>
		/// This is the "Template" key for the plain Rollback stem, not for RollbackCleanup. Mixing
		/// the two up would return a different provider entry without any error.
		/// </summary>
		public static String GetString_Installer_ProgressTextRollbackTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextRollbackTemplate");
		}

		/// <summary>
		/// The SelfReg and SelfUnreg pairs differ only by "Un" in their keys. Both keys are spelt
		/// out in full rather than built from a shared stem.
		/// </summary>
		public static String GetString_Installer_ProgressTextSelfRegModules(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextSelfRegModules");
		}

		public static String GetString_Installer_ProgressTextSelfRegModulesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextSelfRegModulesTemplate");
		}

		/// <summary>
		/// Because each key is a whole literal, a search for
		/// "Installer_ProgressTextSelfUnregModules" finds exactly this accessor. No key is
		/// assembled at run time.
		/// </summary>
		public static String GetString_Installer_ProgressTextSelfUnregModules(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextSelfUnregModules");
		}

		public static String GetString_Installer_ProgressTextSelfUnregModulesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextSelfUnregModulesTemplate");
		}

		/// <summary>
		/// SetODBCFolders has only a plain accessor. As with RemoveODBC, no "Template" key is
		/// requested for it.
		/// </summary>
		public static String GetString_Installer_ProgressTextSetODBCFolders(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextSetODBCFolders");
		}

		/// <summary>
		/// The StartServices and StopServices pairs below are separate keys. Calling one never
		/// triggers a lookup of the other.
		/// </summary>
		public static String GetString_Installer_ProgressTextStartServices(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextStartServices");
		}

		public static String GetString_Installer_ProgressTextStartServicesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextStartServicesTemplate");
		}

		/// <summary>
		/// A null provider makes this method throw before GetResource runs, so a bad provider is
		/// reported at the first accessor call rather than later.
		/// </summary>
		public static String GetString_Installer_ProgressTextStopServices(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextStopServices");
		}

		public static String GetString_Installer_ProgressTextStopServicesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextStopServicesTemplate");
		}

		/// <summary>
		/// The UnmoveFiles pair uses the stem exactly as written, "Unmove". Nothing here turns it
		/// into another word or adds a prefix.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnmoveFiles(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnmoveFiles");
		}

		public static String GetString_Installer_ProgressTextUnmoveFilesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnmoveFilesTemplate");
		}

		/// <summary>
		/// The "Unpublish" Components and Features accessors mirror the "Publish" ones earlier in
		/// the list, each asking the provider for its own key.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnpublishComponents(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnpublishComponents");
		}

		public static String GetString_Installer_ProgressTextUnpublishComponentsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnpublishComponentsTemplate");
		}

		/// <summary>
		/// The same mirroring applies to Features. "Installer_ProgressTextUnpublishFeatures" and
		/// its "Template" key are separate from the publish keys.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnpublishFeatures(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnpublishFeatures");
		}

		public static String GetString_Installer_ProgressTextUnpublishFeaturesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnpublishFeaturesTemplate");
		}

		/// <summary>
		/// UnpublishProduct, like PublishProduct, has no "Template" accessor in this class.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnpublishProduct(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnpublishProduct");
		}

		/// <summary>
		/// The "Unregister" block runs to the TypeLibraries pair. Each of its accessors matches a
		/// "Register" accessor above, key for key, apart from the "Un" prefix.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnregisterClassInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterClassInfo");
		}

		public static String GetString_Installer_ProgressTextUnregisterClassInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterClassInfoTemplate");
		}

		/// <summary>
		/// The unregister ComPlus key keeps the casing "ComPlus", matching the register key above.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnregisterComPlus(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterComPlus");
		}

		public static String GetString_Installer_ProgressTextUnregisterComPlusTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterComPlusTemplate");
		}

		/// <summary>
		/// Trace: a provider returning null for "Installer_ProgressTextUnregisterExtensionInfo"
		/// gives a null result here, because casting null to String succeeds.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnregisterExtensionInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterExtensionInfo");
		}

		public static String GetString_Installer_ProgressTextUnregisterExtensionInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterExtensionInfoTemplate");
		}

		/// <summary>
		/// The register and unregister Fonts keys are independent. If the provider has only one of
		/// them, only the matching accessor returns text.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnregisterFonts(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterFonts");
		}

		public static String GetString_Installer_ProgressTextUnregisterFontsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterFontsTemplate");
		}

		/// <summary>
		/// The MIME casing is repeated exactly from the register key above, so both pairs line up
		/// in the provider's key set.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnregisterMIMEInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterMIMEInfo");
		}

		public static String GetString_Installer_ProgressTextUnregisterMIMEInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterMIMEInfoTemplate");
		}

		/// <summary>
		/// The unregister ProgIdInfo accessors use the same four-step stem as their register
		/// counterparts, with "Unregister" in place of "Register".
		/// </summary>
		public static String GetString_Installer_ProgressTextUnregisterProgIdInfo(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterProgIdInfo");
		}

		public static String GetString_Installer_ProgressTextUnregisterProgIdInfoTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterProgIdInfoTemplate");
		}

		/// <summary>
		/// TypeLibraries is the last "Unregister" stem. The "Write" accessors that follow complete
		/// the "ProgressText" group.
		/// </summary>
		public static String GetString_Installer_ProgressTextUnregisterTypeLibraries(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterTypeLibraries");
		}

		public static String GetString_Installer_ProgressTextUnregisterTypeLibrariesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextUnregisterTypeLibrariesTemplate");
		}

		/// <summary>
		/// The Write EnvironmentStrings pair mirrors the Remove pair earlier. Each key is asked for
		/// only when its own method is called.
		/// </summary>
		public static String GetString_Installer_ProgressTextWriteEnvironmentStrings(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextWriteEnvironmentStrings");
		}

		public static String GetString_Installer_ProgressTextWriteEnvironmentStringsTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextWriteEnvironmentStringsTemplate");
		}

		/// <summary>
		/// The Write IniValues accessors mirror the Remove IniValues pair and behave the same: one
		/// lookup and one cast per call.
		/// </summary>
		public static String GetString_Installer_ProgressTextWriteIniValues(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextWriteIniValues");
		}

		public static String GetString_Installer_ProgressTextWriteIniValuesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextWriteIniValuesTemplate");
		}

		/// <summary>
		/// The Write RegistryValues pair ends the "ProgressText" keys. Its "Template" accessor is
		/// the last "ProgressText" method in the alphabetical run.
		/// </summary>
		public static String GetString_Installer_ProgressTextWriteRegistryValues(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextWriteRegistryValues");
		}

		/// <summary>
		/// After this method the keys switch to the "Installer_SqlAccountDlg" prefix. The switch is
		/// purely alphabetical, since "S" follows "P"; the behaviour does not change.
		/// </summary>
		public static String GetString_Installer_ProgressTextWriteRegistryValuesTemplate(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_ProgressTextWriteRegistryValuesTemplate");
		}

		/// <summary>
		/// The SqlAccountDlg keys have no "Template" variants. Each name maps to one key, with the
		/// same null check and cast as the progress accessors.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgAccount(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgAccount");
		}

		/// <summary>
		/// "BrowseSqlServers" sorts before "BrowseUser" because "S" comes before "U". The two are
		/// separate keys with no shared lookup.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgBrowseSqlServers(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgBrowseSqlServers");
		}

		public static String GetString_Installer_SqlAccountDlgBrowseUser(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgBrowseUser");
		}

		/// <summary>
		/// CurrentAccount and UserAccount are distinct keys, even though both end in "Account".
		/// Each accessor returns only its own provider entry.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgCurrentAccount(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgCurrentAccount");
		}

		public static String GetString_Installer_SqlAccountDlgDescription(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgDescription");
		}

		/// <summary>
		/// The Password accessor returns the stored resource text for the
		/// "Installer_SqlAccountDlgPassword" key, not any value typed by a user. Like every method
		/// here, it only reads from the provider.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgPassword(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgPassword");
		}

		/// <summary>
		/// The key "Installer_SqlAccountDlgSkipCheckText" is passed in full. The trailing "Text" is
		/// part of the key, not an added suffix.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgSkipCheckText(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgSkipCheckText");
		}

		/// <summary>
		/// "SqlServerName" sorts after "SkipCheckText" because "q" follows "k". The accessor itself
		/// differs from its neighbours only in its key.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgSqlServerName(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgSqlServerName");
		}

		/// <summary>
		/// The "Text" and "Title" accessors ask for "Installer_SqlAccountDlgText" and
		/// "Installer_SqlAccountDlgTitle" respectively. Swapping the two literals would still
		/// compile, so the keys must be checked by eye.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgText(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgText");
		}

		/// <summary>
		/// A non-string value stored under the title key would make the cast fail with
		/// InvalidCastException when this method runs.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgTitle(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgTitle");
		}

		/// <summary>
		/// UserAccount closes the SqlAccountDlg group alphabetically. The UIText accessors that
		/// follow use the "Installer_UIText" prefix.
		/// </summary>
		public static String GetString_Installer_SqlAccountDlgUserAccount(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_SqlAccountDlgUserAccount");
		}

		/// <summary>
		/// The key keeps the lower-case "bytes" exactly as it appears in the method name. Whether
		/// the provider also matches other casings is up to the provider.
		/// </summary>
		public static String GetString_Installer_UITextbytes(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			return (String)resourceProvider.GetResource("Installer_UITextbytes");
		}

		/// <summary>
		/// "UITextbytes" sorts before "UITextGB" because the ordering ignores case and "b" comes
		/// before "g". This accessor asks only for "Installer_UITextGB".
		/// </summary>
		public static String GetString_Installer_UITextGB(this IResourceProvider resourceProvider)
		{
			if (null == resourceProvider) { throw new ArgumentNullException("resourceProvider"); }
			// Like every accessor in this class, it returns the provider's value unchanged apart
			// from the cast to String, or throws before returning.
			return (String)resourceProvider.GetResource("Installer_UITextGB");
		}
	}
}
