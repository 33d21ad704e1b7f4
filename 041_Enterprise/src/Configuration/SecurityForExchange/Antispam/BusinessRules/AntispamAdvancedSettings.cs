/*
 * Carries the advanced antispam options: on/off flags for header additions, address and subject
 * heuristics, DNS, blocklist, cloud and language checks, and three integer time-outs. Each
 * property pairs a private field with a DefaultPropertyValueAttribute. Some also carry a
 * DynamicOptionName, and the time-outs carry an IntRangeValidator with bounds 1 and 600. Every
 * setter follows one order: store the field, invoke SubsetAction when it is set, then call
 * ValidateProperty with the property name. Validation therefore runs on a value that is already
 * stored and announced. Fields start at C# defaults (false, 0), so attribute defaults count only
 * where something reads the attribute.
 */
using System;
using Configuration.SecurityForExchange.Antispam.Engine;
using Enterprise.Configuration;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Storage;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Validation;


namespace Configuration.SecurityForExchange.Antispam.BusinessRules
{
	[Enterprise.Configuration.Storage.FileStored]
	[Enterprise.Configuration.Persistence.PersistenceGenerated]
	public class AntispamAdvancedSettings : IAntispamAdvancedSettings
	{
		/// <summary>
		/// Change callback invoked after each property write. While it is null, writes are stored
		/// and validated without notice.
		/// </summary>
		private System.Action SubsetAction;
		private bool _addXHeadersField;
		private bool _ignoreConnectionTrustField;
		private bool _enablePostmasterAddressExclusionField;
		private bool _considerUndisclosedRecipientsField;
		private bool _considerDigitsInAddressesField;
		private bool _considerDomainPartAbsenceInAddressField;
		private bool _considerTooLongSubjectField;
		private bool _considerWhitespacesOrDotsInSubjectField;
		private bool _considerDigitIdOrTimestampInSubjectField;
		private bool _useDnsField;
		/// <summary>
		/// The int time-out fields start at 0 until assigned. The attribute default of 10 is not
		/// written into them here.
		/// </summary>
		private int _dnsTimeoutField;
		private bool _checkSenderIpInDnsField;
		private bool _useSpfField;
		private bool _useDnsBlacklistDefaultField;
		private bool _useCloudField;
		private int _cloudTimeoutField;
		private bool _useUrgentDetectionSystemField;
		private int _urgentDetectionSystemTimeoutField;
		private bool _treatChineseAsSpamField;
		private bool _treatKoreanAsSpamField;
		private bool _treatThaiAsSpamField;
		private bool _treatJapaneseAsSpamField;
		private bool _useGsgField;
		private bool _useSpamUrlRealtimeBlocklistsDefaultField;
		private bool _useSenderDnsDynamicResolvingField;

		
		/// <summary>
		/// The attribute default is true, but the bool field starts false, so a new instance reads
		/// false until the default is applied or the property is set.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool AddXHeaders {
			
			get {
				return _addXHeadersField;
			}
			set {
				_addXHeadersField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "AddXHeaders");
			}
		}

		
		/// <summary>
		/// Declared default false matches the field's starting value, so IgnoreConnectionTrust
		/// reads the same either way on a fresh instance.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		public virtual bool IgnoreConnectionTrust {
			
			get {
				return _ignoreConnectionTrustField;
			}
			set {
				_ignoreConnectionTrustField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "IgnoreConnectionTrust");
			}
		}

		
		/// <summary>
		/// Declared default true. As in every setter here, no equality check exists, so writing the
		/// current value again still fires the callback and validation.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool EnablePostmasterAddressExclusion {
			
			get {
				return _enablePostmasterAddressExclusionField;
			}
			set {
				_enablePostmasterAddressExclusionField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "EnablePostmasterAddressExclusion");
			}
		}

		
		/// <summary>
		/// DynamicOptionName ties this flag to the option name HEADERS_TO_UNDISCLOSED. The name
		/// passed to ValidateProperty is still ConsiderUndisclosedRecipients, not that option name.
		/// </summary>
		[DynamicOptionName(Name="HEADERS_TO_UNDISCLOSED")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool ConsiderUndisclosedRecipients {
			
			get {
				return _considerUndisclosedRecipientsField;
			}
			set {
				_considerUndisclosedRecipientsField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ConsiderUndisclosedRecipients");
			}
		}

		
		/// <summary>
		/// Tagged HEADERS_FROM_OR_TO_DIGITS, with default true. The setter touches no other
		/// Consider flag, so each heuristic toggles on its own.
		/// </summary>
		[DynamicOptionName(Name="HEADERS_FROM_OR_TO_DIGITS")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool ConsiderDigitsInAddresses {
			
			get {
				return _considerDigitsInAddressesField;
			}
			set {
				_considerDigitsInAddressesField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ConsiderDigitsInAddresses");
			}
		}

		
		/// <summary>
		/// Tagged HEADERS_FROM_OR_TO_NO_DOMAIN, with declared default true and field start false.
		/// </summary>
		[DynamicOptionName(Name="HEADERS_FROM_OR_TO_NO_DOMAIN")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool ConsiderDomainPartAbsenceInAddress {
			
			get {
				return _considerDomainPartAbsenceInAddressField;
			}
			set {
				_considerDomainPartAbsenceInAddressField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ConsiderDomainPartAbsenceInAddress");
			}
		}

		
		/// <summary>
		/// Tagged HEADERS_SUBJECT_TOO_LONG. The flag only switches the check, and no length
		/// threshold is stored in this class.
		/// </summary>
		[DynamicOptionName(Name="HEADERS_SUBJECT_TOO_LONG")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool ConsiderTooLongSubject {
			
			get {
				return _considerTooLongSubjectField;
			}
			set {
				_considerTooLongSubjectField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ConsiderTooLongSubject");
			}
		}

		
		/// <summary>
		/// Tagged HEADERS_SUBJECT_WS_OR_DOTS, with declared default true. Changing it triggers the
		/// same notify-then-validate steps as its neighbours.
		/// </summary>
		[DynamicOptionName(Name="HEADERS_SUBJECT_WS_OR_DOTS")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool ConsiderWhitespacesOrDotsInSubject {
			
			get {
				return _considerWhitespacesOrDotsInSubjectField;
			}
			set {
				_considerWhitespacesOrDotsInSubjectField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ConsiderWhitespacesOrDotsInSubject");
			}
		}

		
		/// <summary>
		/// Tagged HEADERS_SUBJECT_DIGIT_OR_TIME_ID. Like every Consider flag above, it declares
		/// default true.
		/// </summary>
		[DynamicOptionName(Name="HEADERS_SUBJECT_DIGIT_OR_TIME_ID")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool ConsiderDigitIdOrTimestampInSubject {
			
			get {
				return _considerDigitIdOrTimestampInSubjectField;
			}
			set {
				_considerDigitIdOrTimestampInSubjectField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "ConsiderDigitIdOrTimestampInSubject");
			}
		}

		
		/// <summary>
		/// Setting UseDns changes only this field. DnsTimeout and CheckSenderIpInDns keep their
		/// values whether it is true or false.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool UseDns {
			
			get {
				return _useDnsField;
			}
			set {
				_useDnsField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseDns");
			}
		}

		
		/// <summary>
		/// The validator bounds this value with LowerBound 1 and UpperBound 600, and the declared
		/// default of 10 sits between them. A write of 601 is stored and passed to SubsetAction
		/// before ValidateProperty examines it.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					10})]
		[IntRangeValidator(LowerBound=1, UpperBound=600, Negated=false, Ruleset="")]
		public virtual int DnsTimeout {
			
			get {
				return _dnsTimeoutField;
			}
			set {
				_dnsTimeoutField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "DnsTimeout");
			}
		}

		
		/// <summary>
		/// Tagged DNS_HOST_IN_DNS, with default true. It is kept apart from UseDns, so turning
		/// UseDns off leaves this flag as it was.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		[DynamicOptionName(Name="DNS_HOST_IN_DNS")]
		public virtual bool CheckSenderIpInDns {
			
			get {
				return _checkSenderIpInDnsField;
			}
			set {
				_checkSenderIpInDnsField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "CheckSenderIpInDns");
			}
		}

		
		/// <summary>
		/// Declared default false matches the field's start value, so UseSpf reads false on a fresh
		/// instance either way.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		public virtual bool UseSpf {
			
			get {
				return _useSpfField;
			}
			set {
				_useSpfField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseSpf");
			}
		}

		
		/// <summary>
		/// Default true. A plain flag with no list or entries attached in this class.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool UseDnsBlacklistDefault {
			
			get {
				return _useDnsBlacklistDefaultField;
			}
			set {
				_useDnsBlacklistDefaultField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseDnsBlacklistDefault");
			}
		}

		
		/// <summary>
		/// Declared default false. CloudTimeout below is stored and validated regardless of this
		/// flag.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		public virtual bool UseCloud {
			
			get {
				return _useCloudField;
			}
			set {
				_useCloudField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseCloud");
			}
		}

		
		/// <summary>
		/// Same 1 and 600 bounds and default 10 as DnsTimeout. For example, 0 falls below
		/// LowerBound yet is still written to the field before validation runs.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					10})]
		[IntRangeValidator(LowerBound=1, UpperBound=600, Negated=false, Ruleset="")]
		public virtual int CloudTimeout {
			
			get {
				return _cloudTimeoutField;
			}
			set {
				_cloudTimeoutField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "CloudTimeout");
			}
		}

		
		/// <summary>
		/// Default false. It is paired by name with UrgentDetectionSystemTimeout, though neither
		/// setter reads the other.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		public virtual bool UseUrgentDetectionSystem {
			
			get {
				return _useUrgentDetectionSystemField;
			}
			set {
				_useUrgentDetectionSystemField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseUrgentDetectionSystem");
			}
		}

		
		/// <summary>
		/// Third time-out, declared exactly like DnsTimeout and CloudTimeout. The bounds are
		/// repeated on each attribute rather than shared, so changing a limit means editing all
		/// three.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					10})]
		[IntRangeValidator(LowerBound=1, UpperBound=600, Negated=false, Ruleset="")]
		public virtual int UrgentDetectionSystemTimeout {
			
			get {
				return _urgentDetectionSystemTimeoutField;
			}
			set {
				_urgentDetectionSystemTimeoutField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UrgentDetectionSystemTimeout");
			}
		}

		
		/// <summary>
		/// Tagged LANG_CHINESE. The four language flags all declare default false and are set
		/// independently, so any combination is possible.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		[DynamicOptionName(Name="LANG_CHINESE")]
		public virtual bool TreatChineseAsSpam {
			
			get {
				return _treatChineseAsSpamField;
			}
			set {
				_treatChineseAsSpamField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "TreatChineseAsSpam");
			}
		}

		
		/// <summary>
		/// Tagged LANG_KOREAN, with declared default false that matches the field's start value.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		[DynamicOptionName(Name="LANG_KOREAN")]
		public virtual bool TreatKoreanAsSpam {
			
			get {
				return _treatKoreanAsSpamField;
			}
			set {
				_treatKoreanAsSpamField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "TreatKoreanAsSpam");
			}
		}

		
		/// <summary>
		/// Tagged LANG_THAI, with default false. Its setter affects no other language flag.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		[DynamicOptionName(Name="LANG_THAI")]
		public virtual bool TreatThaiAsSpam {
			
			get {
				return _treatThaiAsSpamField;
			}
			set {
				_treatThaiAsSpamField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "TreatThaiAsSpam");
			}
		}

		
		/// <summary>
		/// Tagged LANG_JAPANESE, with default false like the other language flags.
		/// </summary>
		[DynamicOptionName(Name="LANG_JAPANESE")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		public virtual bool TreatJapaneseAsSpam {
			
			get {
				return _treatJapaneseAsSpamField;
			}
			set {
				_treatJapaneseAsSpamField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "TreatJapaneseAsSpam");
			}
		}

		
		/// <summary>
		/// Default true with no option name. The field starts false until the default is applied or
		/// a write arrives.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool UseGsg {
			
			get {
				return _useGsgField;
			}
			set {
				_useGsgField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseGsg");
			}
		}

		
		/// <summary>
		/// Default true. Another standalone flag whose setter notifies and validates even when the
		/// value does not change.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					true})]
		public virtual bool UseSpamUrlRealtimeBlocklistsDefault {
			
			get {
				return _useSpamUrlRealtimeBlocklistsDefaultField;
			}
			set {
				_useSpamUrlRealtimeBlocklistsDefaultField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseSpamUrlRealtimeBlocklistsDefault");
			}
		}

		
		/// <summary>
		/// Tagged DNS_DYNAMIC_RESOLVED_FROM, with default false. Its setter keeps the same store,
		/// notify, validate order.
		/// </summary>
		[DynamicOptionName(Name="DNS_DYNAMIC_RESOLVED_FROM")]
		[Enterprise.Configuration.DefaultPropertyValueAttribute(Values=new object[] {
					false})]
		public virtual bool UseSenderDnsDynamicResolving {
			
			get {
				return _useSenderDnsDynamicResolvingField;
			}
			set {
				_useSenderDnsDynamicResolvingField = value;
				
				if ((this.SubsetAction != null)) {
			        this.SubsetAction();
			    }
				CodeGenerationHelper.ValidateProperty(this, "UseSenderDnsDynamicResolving");
			}
		}
	}
}
