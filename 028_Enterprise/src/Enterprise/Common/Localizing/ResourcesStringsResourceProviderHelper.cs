/*
 * Each method below wraps one text lookup as an extension on IResourceProvider. It first rejects a
 * null provider with ArgumentNullException, then passes one fixed key string to GetResource and
 * casts the returned object to String. The key is always the method name without its GetString_
 * prefix, so provider.GetString_AvSettings_General() looks up "AvSettings_General". The class has
 * no fields and caches nothing, so every call is a fresh lookup, and no method depends on another
 * or on any call order. A null resource comes back as null, while a resource of any non-string
 * type makes the cast throw InvalidCastException.
 */
using System;
using Enterprise.Common.Localizing;
using Enterprise.Common;

namespace Enterprise.Common.Localizing
{
	public static partial class ResourcesStringsResourceProviderHelper
	{
	
		/// <summary>
		/// This is an extension method, called as provider.GetString_AsSettingsPane_EnableSpf().
		/// The compiler turns that into a static call with the provider as the first argument, so
		/// the body still runs when the provider reference is null.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableSpf( this IResourceProvider resourceProvider )
		{
			
			// Extension syntax does not dereference the receiver, so a null provider reaches this
			// check. The check turns what would otherwise be a NullReferenceException inside the
			// lookup into an ArgumentNullException that names the argument.
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The (String) cast is a reference conversion. A null result passes through as null, a
			// string is returned as is, and any other object type throws InvalidCastException here
			// rather than later in the caller.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableSpf" );
		}
		/// <summary>
		/// CLSCompliant(false) declares this method outside the CLS. When the assembly is marked
		/// CLS-compliant, the compiler then issues no compliance warnings for it. The same
		/// attribute sits on each accessor in this class.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableSurblService( this IResourceProvider resourceProvider )
		{
			
			// The literal "resourceProvider" becomes the exception's ParamName. It must stay equal
			// to the parameter name for the message to point at the right argument, because
			// renaming the parameter does not update a string literal.
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key must match the resource entry's name exactly as written. Renaming only the
			// method leaves this lookup unchanged, while changing only this literal makes the
			// accessor read a different entry.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableSurblService" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableUdsService( this IResourceProvider resourceProvider )
		{
			
			// The guard comes before the lookup, so the provider is never called through a null
			// receiver. Moving it after GetResource would change the exception type that callers
			// see.
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// Worked trace: if GetResource("AsSettingsPane_EnableUdsService") returns the string
			// "Enable", the cast succeeds and "Enable" is returned. If it returns the integer 5,
			// the cast throws InvalidCastException.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableUdsService" );
		}
		/// <summary>
		/// No copy of the text is kept. Each call asks the provider again, so the result reflects
		/// whatever the provider currently returns for the key.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableUtf8( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// Nothing is applied to the lookup result: no trimming, defaulting or formatting
			// happens between GetResource and the caller.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableUtf8" );
		}
		/// <summary>
		/// Only the receiver is validated. The key is a compile-time constant, so no other input
		/// can be null or out of range.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableWhiteEmail( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// Whatever GetResource does for an unknown key passes straight through. An exception
			// propagates unchanged, and a null return becomes a null string.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableWhiteEmail" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableWhiteIp( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AsSettingsPane_EnableWhiteIp" is the method name with the GetString_ prefix
			// removed, the naming rule every accessor here follows.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableWhiteIp" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableWhiteRecipientEmail( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// Callers should allow for null when the provider returns null for
			// "AsSettingsPane_EnableWhiteRecipientEmail". The cast does not substitute an empty
			// string.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableWhiteRecipientEmail" );
		}
		/// <summary>
		/// The method is static and stateless, so concurrent callers share nothing inside this
		/// class. Any thread-safety question lies with the IResourceProvider instance passed in.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableWord( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableWord" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EnableXHeaders( this IResourceProvider resourceProvider )
		{
			
			// The check is repeated in every accessor, not shared through a helper. Each method
			// therefore validates independently and throws before doing any work.
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AsSettingsPane_EnableXHeaders" );
		}
		/// <summary>
		/// The Chinese, Japanese, Korean and Thai encoding labels each have their own accessor and
		/// key. A further label needs a further method whose key matches a provider entry.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EncodingsChinese( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The returned value is only a label string. The method makes no use of any text
			// encoding itself; it just fetches the entry named "AsSettingsPane_EncodingsChinese".
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EncodingsChinese" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EncodingsHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AsSettingsPane_EncodingsHeader" is a separate key from the individual encoding
			// labels. The provider must supply it independently for this call to return text.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EncodingsHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EncodingsJapanese( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// If the provider holds a non-string object under "AsSettingsPane_EncodingsJapanese",
			// this line is where the InvalidCastException surfaces.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EncodingsJapanese" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EncodingsKorean( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The lookup is a single call with no retry or fallback key. A null return from the
			// provider for "AsSettingsPane_EncodingsKorean" is passed back as null.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EncodingsKorean" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_EncodingsThai( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// This follows the same guard-then-cast order as its neighbours. Only the key literal
			// "AsSettingsPane_EncodingsThai" distinguishes it.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_EncodingsThai" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_FirstHeaders( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key is "AsSettingsPane_FirstHeaders", with the plural ending exactly as written.
			// A provider entry under any other spelling would not be found by this accessor.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_FirstHeaders" );
		}
		/// <summary>
		/// The name GetString_AsSettingsPane_General differs from GetString_AvSettings_General only
		/// by its prefix segment. The two read different keys and never fall back to each other.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_General( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The cast result is returned directly, so callers receive the same reference the
			// provider produced. This accessor adds no wrapping object.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_General" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_ImportContentError( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key names an error text, but this method raises no error of its own. It only
			// fetches the string, and showing it is up to the caller.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_ImportContentError" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_IncreaseHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// As with each accessor, passing a provider whose GetResource throws lets that
			// exception escape. Nothing here catches it.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_IncreaseHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_IpHeadersCount( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The text for "AsSettingsPane_IpHeadersCount" comes back as a string, not a number.
			// Any count shown next to it is supplied elsewhere.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_IpHeadersCount" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_LongSubject( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The value is fetched under "AsSettingsPane_LongSubject". The method applies no
			// length limit or truncation to the returned text.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_LongSubject" );
		}
		/// <summary>
		/// "AsSettingsPane_MaxSize" and "AsSettingsPane_MessageMaxSize" are separate keys with
		/// separate accessors. Changing one entry in the provider does not affect the other.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_MaxSize( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The lookup is a single pass-through: the object from
			// GetResource("AsSettingsPane_MaxSize") is cast and returned with no further steps.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_MaxSize" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_MaxTime( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// A time-related label is returned as plain text. No time unit conversion happens
			// here, only the resource fetch for "AsSettingsPane_MaxTime".
			return ( String )resourceProvider.GetResource( "AsSettingsPane_MaxTime" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_MessageMaxSize( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The guard above ensures this line never runs with a null provider, so any exception
			// raised here comes from the provider or the cast.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_MessageMaxSize" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_MessageMaxTime( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AsSettingsPane_MessageMaxTime" pairs with the MessageMaxSize accessor in
			// naming only. Neither method calls the other.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_MessageMaxTime" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_NoDomain( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// A null or missing entry for "AsSettingsPane_NoDomain" is not replaced by a default.
			// The caller decides what to show in that case.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_NoDomain" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_OfficeHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AsSettingsPane_OfficeHeader" is distinct from the one read by
			// GetString_AsSettingsPane_ScanOffice. The two are independent lookups.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_OfficeHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_Performance( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The provider is asked for "AsSettingsPane_Performance" on each call. Repeated calls
			// cost one GetResource each, since there is no memoization.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_Performance" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_PrefixInSubject( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The returned prefix label is not applied to any subject here. This method only
			// returns the text stored under "AsSettingsPane_PrefixInSubject".
			return ( String )resourceProvider.GetResource( "AsSettingsPane_PrefixInSubject" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_ProtectionEnabled( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// As with the other accessors, only a string or null can leave this method. A
			// non-string object stored under this key throws.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_ProtectionEnabled" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_RuleDescription( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The rule description text is returned verbatim. Any placeholders it contains are
			// left as they are for the caller to handle.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_RuleDescription" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_RulesHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AsSettingsPane_RulesHeader" uses the plural form, while the description accessor
			// above uses "RuleDescription". Each key must be matched as spelled.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_RulesHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_SaveCopy( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// Example: calling provider.GetString_AsSettingsPane_SaveCopy() issues
			// GetResource("AsSettingsPane_SaveCopy") and returns its string, or null if that is
			// what the provider gives.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_SaveCopy" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_ScanOffice( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// No scanning is performed here, despite the key's wording. The method returns only
			// the label text stored under "AsSettingsPane_ScanOffice".
			return ( String )resourceProvider.GetResource( "AsSettingsPane_ScanOffice" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_Sec( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AsSettingsPane_Sec" is the shortest key in this set. It is looked up the same way,
			// with no suffixing or concatenation of other text.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_Sec" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_SenderIPHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key spells the segment as "SenderIPHeader" with uppercase IP, unlike
			// "EnableWhiteIp". The literal must match the provider's entry exactly as written.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_SenderIPHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_SPFHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The same applies to "AsSettingsPane_SPFHeader", whose casing differs from the key
			// "AsSettingsPane_EnableSpf". The accessor uses this literal unchanged.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_SPFHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_StrictnessHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The header text is fetched on demand. If the provider's content changes between
			// calls, a later call returns the newer text.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_StrictnessHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_SubjectHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The lookup for "AsSettingsPane_SubjectHeader" is independent of
			// "AsSettingsPane_LongSubject". Each entry must exist for its own accessor to return
			// text.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_SubjectHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_SuperAdvancedHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The value is cast and returned in one expression, so no local variable holds the raw
			// object before the type check.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_SuperAdvancedHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_SurblHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AsSettingsPane_SurblHeader" differs from the key
			// "AsSettingsPane_EnableSurblService" read earlier. They are separate provider
			// entries.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_SurblHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_ThreadCount( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The thread count label is a string. This method starts no threads and reads no
			// configuration beyond the resource.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_ThreadCount" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_TimeOrNumber( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// A single label is returned for "AsSettingsPane_TimeOrNumber". Nothing here chooses
			// between time and number; that choice is left to whatever uses the text.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_TimeOrNumber" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_ToEmpty( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// When the provider yields an empty string for "AsSettingsPane_ToEmpty", the empty
			// string is returned as is. Only null and non-string values are treated differently by
			// the cast.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_ToEmpty" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UdsHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AsSettingsPane_UdsHeader" and "AsSettingsPane_UdsTimeout" are fetched by separate
			// calls. Neither accessor caches the other's result.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UdsHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UdsTimeout( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The timeout label is text only. No numeric timeout is read or validated in this
			// method.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UdsTimeout" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UseCloud( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The provider must hold an entry under "AsSettingsPane_UseCloud" for this accessor to
			// return text. Otherwise the provider's own behaviour for unknown keys decides the
			// outcome.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UseCloud" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UseContentReputation( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// This follows the same guard, lookup and cast steps as its neighbours. Only the key
			// literal changes.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UseContentReputation" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UseCustomDnsbl( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AsSettingsPane_UseCustomDnsbl" and "AsSettingsPane_UseDefaultDnsbl" are parallel
			// keys with parallel accessors. Renaming one entry in the provider breaks only the
			// matching method.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UseCustomDnsbl" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UseDefaultDnsbl( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The cast would fail if a non-string object were stored under
			// "AsSettingsPane_UseDefaultDnsbl". A null value passes through.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UseDefaultDnsbl" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UseDnsServices( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AsSettingsPane_UseDnsServices" is read as is. No DNS work happens here; the
			// method only returns the label string.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UseDnsServices" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UseMoebius( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The name segment "UseMoebius" is used unchanged as part of the key,
			// "AsSettingsPane_UseMoebius".
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UseMoebius" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_UseProxyForCytazoAndMoebius( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AsSettingsPane_UseProxyForCytazoAndMoebius" is the longest in this group.
			// It must still match the provider entry character for character.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_UseProxyForCytazoAndMoebius" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_Verdict( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The verdict label is a fixed resource string. This accessor computes no verdict.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_Verdict" );
		}
		[CLSCompliant(false)]
		public static String GetString_AsSettingsPane_VerifyIpInDns( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AsSettingsPane_VerifyIpInDns" is the last one using the AsSettingsPane_
			// prefix. The accessors that follow read keys starting with AvSettings_.
			return ( String )resourceProvider.GetResource( "AsSettingsPane_VerifyIpInDns" );
		}
		/// <summary>
		/// The AvSettings_ accessors follow the same pattern as the AsSettingsPane_ ones: null
		/// guard, fixed key, cast to String. Only the key prefix differs.
		/// </summary>
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionPass( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AvSettings_ActionPass" is one of several action labels below. Each action label is
			// a separate key and a separate lookup.
			return ( String )resourceProvider.GetResource( "AvSettings_ActionPass" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionRemove( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AvSettings_ActionRemove" and "AvSettings_ActionTextDelete" are distinct keys. The
			// accessors do not relate them, so each entry must exist separately in the provider.
			return ( String )resourceProvider.GetResource( "AvSettings_ActionRemove" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionRename( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_ActionRename" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionReplace( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The replace label under "AvSettings_ActionReplace" is independent of
			// "AvSettings_ActionTextReplaceWithText". Both are fetched verbatim.
			return ( String )resourceProvider.GetResource( "AvSettings_ActionReplace" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionTextDelete( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_ActionTextDelete" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionTextRename( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_ActionTextRename" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionTextReplaceWithText( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The text is returned without any insertion of replacement content. Any replacement
			// value is handled outside this method.
			return ( String )resourceProvider.GetResource( "AvSettings_ActionTextReplaceWithText" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ActionTextSkip( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_ActionTextSkip" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_AllMailBoxes( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// Each call performs one GetResource call for "AvSettings_AllMailBoxes". No list of
			// mailboxes is built here.
			return ( String )resourceProvider.GetResource( "AvSettings_AllMailBoxes" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_AllowBackgroundScanning( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_AllowBackgroundScanning" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_AllStorages( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_AllStorages" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_AttachmentOptions( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AvSettings_AttachmentOptions" is looked up like the others. A non-string value
			// stored there throws on the cast.
			return ( String )resourceProvider.GetResource( "AvSettings_AttachmentOptions" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgAutoStart( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgAutoStart" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgCheckingPolicies( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgCheckingPolicies" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScanErrorTemplate( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The template is returned raw, so any placeholders it holds stay unfilled. Formatting
			// with actual values is up to the caller.
			return ( String )resourceProvider.GetResource( "AvSettings_BgScanErrorTemplate" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScanIsInProcess( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// This method returns the status text only. It does not query whether a background
			// scan is actually running.
			return ( String )resourceProvider.GetResource( "AvSettings_BgScanIsInProcess" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScope( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScope" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeAll( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeAll" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeArrived( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeArrived" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeAtt( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeAtt" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeBefore( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The keys for the BgScope labels (All, Arrived, Att, Before, Day, Month and others)
			// each map to one accessor. Adding a scope label means adding a method with a matching
			// key.
			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeBefore" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeDay( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeDay" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeDaysTillCheck( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The label for "AvSettings_BgScopeDaysTillCheck" holds no day count. The number is
			// not part of this lookup.
			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeDaysTillCheck" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeMonth( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeMonth" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeScanOnlyRecentEmails( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeScanOnlyRecentEmails" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopeScanRecentEmailsDetails( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgScopeScanRecentEmailsDetails" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgScopWeek( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key "AvSettings_BgScopWeek" is spelled exactly as in the method name. A provider
			// entry under another spelling would not be found.
			return ( String )resourceProvider.GetResource( "AvSettings_BgScopWeek" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgStartNow( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgStartNow" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgStatus( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The status label "AvSettings_BgStatus" is separate from "AvSettings_BgStatusWait"
			// and "AvSettings_BgStatusWork". Each is fetched on its own.
			return ( String )resourceProvider.GetResource( "AvSettings_BgStatus" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgStatusWait( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgStatusWait" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgStatusWork( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgStatusWork" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgStopHours( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The hours label is fetched as text. No duration is parsed or checked here.
			return ( String )resourceProvider.GetResource( "AvSettings_BgStopHours" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgStopIn( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgStopIn" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_BgStopNow( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_BgStopNow" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_CheckEmailBody( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The null check above protects this line in the same way as in every accessor. A
			// provider that returns null yields null here.
			return ( String )resourceProvider.GetResource( "AvSettings_CheckEmailBody" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_Corrupted( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_Corrupted" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_DeleteMessage( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_DeleteMessage" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_DeleteObject( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// "AvSettings_DeleteObject" and "AvSettings_DeleteMessage" are separate keys. This
			// method deletes nothing; it returns only the label text.
			return ( String )resourceProvider.GetResource( "AvSettings_DeleteObject" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_DoNotCheckEmailsFromAddresses( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_DoNotCheckEmailsFromAddresses" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_DoNotCheckEmailsToAddresses( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The key names addresses, but none are read or filtered here. Only the label stored
			// under "AvSettings_DoNotCheckEmailsToAddresses" is returned.
			return ( String )resourceProvider.GetResource( "AvSettings_DoNotCheckEmailsToAddresses" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_EnableHubProtection( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_EnableHubProtection" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_EnableMailProtection( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_EnableMailProtection" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_EnableProactive( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_EnableProactive" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ExcludeFileMaskEditableListTitle( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The title text for "AvSettings_ExcludeFileMaskEditableListTitle" is returned
			// unchanged. The long key must match the provider entry exactly.
			return ( String )resourceProvider.GetResource( "AvSettings_ExcludeFileMaskEditableListTitle" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ExcludeMask( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_ExcludeMask" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ExclusionOptions( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_ExclusionOptions" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ExclusionsDescription( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_ExclusionsDescription" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_ExclusionsHeader( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The exclusions header and description are fetched by separate accessors. Either can
			// return null independently of the other.
			return ( String )resourceProvider.GetResource( "AvSettings_ExclusionsHeader" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_Extended( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			return ( String )resourceProvider.GetResource( "AvSettings_Extended" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_General( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// As with the AsSettingsPane_General accessor, this lookup for "AvSettings_General"
			// has no fallback to any other key.
			return ( String )resourceProvider.GetResource( "AvSettings_General" );
		}
		[CLSCompliant(false)]
		public static String GetString_AvSettings_HoursAfterStart( this IResourceProvider resourceProvider )
		{
			
			if( resourceProvider == null ) 
				throw new System.ArgumentNullException( "resourceProvider" );

			// The final accessor follows the same guard, lookup and cast. Any hour value that goes
			// with the label is supplied elsewhere.
			return ( String )resourceProvider.GetResource( "AvSettings_HoursAfterStart" );
		}
	}
}
