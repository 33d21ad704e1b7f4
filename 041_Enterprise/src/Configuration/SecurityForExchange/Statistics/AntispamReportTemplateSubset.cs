/*
 * Stores one report template's settings in plain fields behind virtual properties, and its class
 * attributes mark it for file storage. Every setter follows the same three steps in order: it
 * stores the value, calls the SubsetAction delegate if one is set, and then passes the object and
 * the property name to CodeGenerationHelper.ValidateProperty. The daily, weekly and monthly
 * schedules can each be reached two ways: through a public property typed as the concrete class,
 * and through an explicit IScheduledReportTemplateSubset member typed as the interface. Both
 * accessors of a schedule share one field. Setting a schedule also hands the new child and the
 * delegate to SetActionOnModify before the delegate runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Sections;
using Enterprise.Configuration.Subsets.Parameters;
using Enterprise.Configuration.Subsets.Persistence;

using Enterprise.Configuration.Storage;

namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// The class explicitly implements IScheduledReportTemplateSubset members below, so
    /// IAntispamReportTemplateSubset has to derive from that interface. These attributes are
    /// metadata for the persistence and storage layers and change no code path inside this class.
    /// </summary>
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
	[Enterprise.Configuration.Storage.FileStoredAttribute()]
    public	class	AntispamReportTemplateSubset	:	IAntispamReportTemplateSubset
    {
        /// <summary>
        /// The change callback is shared by all setters and starts as null. Until something assigns
        /// it, each setter skips both the callback and the SetActionOnModify hook, and only stores
        /// and validates.
        /// </summary>
        private	System.Action	SubsetAction	=	null;		
						/// <summary>
						/// Initializes an instance of the 
						/// <see cref="Configuration.SecurityForExchange.Statistics.AntispamReportTemplateSubset"/>
						/// class.
						/// </summary> 
				public	AntispamReportTemplateSubset()
		{}					
		#region		the	PerformScheduledGeneration	property
								/// <summary>
								/// This property has no DefaultPropertyValueAttribute, unlike most
								/// others here, so the field simply starts at false from the empty
								/// constructor.
								/// </summary>
								private	System.Boolean	performScheduledGeneration; 												
		public	virtual	System.Boolean	PerformScheduledGeneration
		{
			set
			{
				// The field is written before the callback and before ValidateProperty, so both
				// see the new value. Whatever ValidateProperty does with a value it rejects, the
				// field already holds that value.
				this.performScheduledGeneration=value;
				// The null check keeps the setter usable on an instance with no callback attached.
				// With a callback attached, every assignment fires it, even one that repeats the
				// current value, because nothing compares the value with the old one.
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"PerformScheduledGeneration");
			}
			get
			{
				return	this.performScheduledGeneration;
			}
		}		
		#endregion;					
		#region		the	ScheduleType	property
				private	Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType	scheduleType;						
		/// <summary>
		/// The attribute declares enum value 0 as the default, but the constructor does not apply
		/// it. The field still starts at 0 because that is the CLR default for an enum field, so
		/// the two agree.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{((Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType)	0)}	)]
		public	virtual	Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType	ScheduleType
		{
			set
			{
				this.scheduleType=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"ScheduleType");
			}
			get
			{
				return	this.scheduleType;
			}
		}		
		#endregion;					
		#region		the	DailySchedule	property
										private	Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule	dailySchedule; 						
												/// <summary>
												/// This explicit implementation serves callers that
												/// hold the object as IScheduledReportTemplateSubset.
												/// It reads and writes the same dailySchedule field
												/// as the public DailySchedule property, so either
												/// route leaves identical state.
												/// </summary>
												Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule	
		IScheduledReportTemplateSubset.DailySchedule
		{
			set
			{
				// CheckValue is given the expected concrete type before the cast. If a value of
				// another IEveryDaySchedule type got past it, the cast on the next line would
				// throw InvalidCastException. A null reference casts to null without error.
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue
					(value,	typeof(Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)	);
				this.dailySchedule=	(Enterprise.Configuration.Subsets.
								Scheduling.EveryDaySchedule)	value;
				if	(this.SubsetAction	!=	null)
				{
								// The new child schedule is given the same delegate through
								// SetActionOnModify only when a callback exists, and before this
								// object's own callback runs. A child assigned while SubsetAction
								// was null is not linked again by any code in this class.
								Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.
								SetActionOnModify(this.dailySchedule,	this.SubsetAction);										this.SubsetAction();
															};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"DailySchedule");
			}
			get
			{
				// The getter returns the concrete EveryDaySchedule through the interface type. The
				// field starts as null and has no declared default, so callers see null until a
				// schedule is assigned.
				return	this.dailySchedule;
			}
		}				
		/// <summary>
		/// This is the public, virtual form, typed as the concrete class. Its setter repeats the
		/// explicit member's steps exactly, so a change to one setter needs the same change in the
		/// other.
		/// </summary>
		public	virtual	Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule	DailySchedule
		{
			set
			{
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue
					(value,	typeof(Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)	);
				this.dailySchedule=	(Enterprise.Configuration.Subsets.
								Scheduling.EveryDaySchedule)	value;
				if	(this.SubsetAction	!=	null)
				{
								Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.
								SetActionOnModify(this.dailySchedule,	this.SubsetAction);										this.SubsetAction();
															};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"DailySchedule");
			}
			get
			{
				return	this.dailySchedule;
			}
		}		
		#endregion;					
		#region		the	WeeklySchedule	property
										/// <summary>
										/// This backing field is shared by the explicit
										/// IWeeklySchedule member and the public WeeklySchedule
										/// property. It is null until a schedule is assigned.
										/// </summary>
										private	Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule	weeklySchedule; 						
												Enterprise.Configuration.Subsets.Scheduling.IWeeklySchedule	
		IScheduledReportTemplateSubset.WeeklySchedule
		{
			set
			{
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue
					(value,	typeof(Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule)	);
				this.weeklySchedule=	(Enterprise.Configuration.Subsets.
								Scheduling.WeeklySchedule)	value;
				if	(this.SubsetAction	!=	null)
				{
								Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.
								SetActionOnModify(this.weeklySchedule,	this.SubsetAction);										this.SubsetAction();
															};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"WeeklySchedule");
			}
			get
			{
				return	this.weeklySchedule;
			}
		}				
		/// <summary>
		/// The setter runs the same sequence as the explicit member above: store, link, notify,
		/// validate. Both setters pass "WeeklySchedule" to ValidateProperty, so validation does not
		/// depend on which route set the value.
		/// </summary>
		public	virtual	Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule	WeeklySchedule
		{
			set
			{
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue
					(value,	typeof(Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule)	);
				this.weeklySchedule=	(Enterprise.Configuration.Subsets.
								Scheduling.WeeklySchedule)	value;
				if	(this.SubsetAction	!=	null)
				{
								Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.
								SetActionOnModify(this.weeklySchedule,	this.SubsetAction);										this.SubsetAction();
															};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"WeeklySchedule");
			}
			get
			{
				return	this.weeklySchedule;
			}
		}		
		#endregion;					
		#region		the	MonthlySchedule	property
										/// <summary>
										/// monthlySchedule follows the daily and weekly pattern:
										/// one field, two accessors, and a CheckValue against
										/// MonthlySchedule before the cast.
										/// </summary>
										private	Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule	monthlySchedule; 						
												Enterprise.Configuration.Subsets.Scheduling.IMonthlySchedule	
		IScheduledReportTemplateSubset.MonthlySchedule
		{
			set
			{
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue
					(value,	typeof(Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)	);
				this.monthlySchedule=	(Enterprise.Configuration.Subsets.
								Scheduling.MonthlySchedule)	value;
				if	(this.SubsetAction	!=	null)
				{
								Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.
								SetActionOnModify(this.monthlySchedule,	this.SubsetAction);										this.SubsetAction();
															};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"MonthlySchedule");
			}
			get
			{
				return	this.monthlySchedule;
			}
		}				
		public	virtual	Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule	MonthlySchedule
		{
			set
			{
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue
					(value,	typeof(Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)	);
				this.monthlySchedule=	(Enterprise.Configuration.Subsets.
								Scheduling.MonthlySchedule)	value;
				if	(this.SubsetAction	!=	null)
				{
								Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.
								SetActionOnModify(this.monthlySchedule,	this.SubsetAction);										this.SubsetAction();
															};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"MonthlySchedule");
			}
			get
			{
				return	this.monthlySchedule;
			}
		}		
		#endregion;					
		#region		the	Name	property
				private	System.String	name;						
		/// <summary>
		/// The attribute declares an empty string as the default, but the empty constructor does
		/// not apply attribute defaults. Code that reads Name on a fresh instance therefore gets
		/// null.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{""}	)]
		public	virtual	System.String	Name
		{
			set
			{
				this.name=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"Name");
			}
			get
			{
				return	this.name;
			}
		}		
		#endregion;					
		#region		the	Detalization	property
				private	ReportDetalization	detalization;						
		/// <summary>
		/// The declared default is enum value 0, which matches the field's CLR default, so a new
		/// instance already reports it.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{((ReportDetalization)	0)}	)]
		public	virtual	ReportDetalization	Detalization
		{
			set
			{
				this.detalization=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"Detalization");
			}
			get
			{
				return	this.detalization;
			}
		}		
		#endregion;					
		#region		the	TimeFrameLength	property
				private	ReportTimeFrameLength	timeFrameLength;						
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{((ReportTimeFrameLength)	0)}	)]
		public	virtual	ReportTimeFrameLength	TimeFrameLength
		{
			set
			{
				this.timeFrameLength=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"TimeFrameLength");
			}
			get
			{
				return	this.timeFrameLength;
			}
		}		
		#endregion;					
		#region		the	SendToAdministrator	property
				private	System.Boolean	sendToAdministrator;						
		/// <summary>
		/// Both Send flags are independent booleans with a declared default of false. Each setter
		/// validates only under its own property name.
		/// </summary>
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{((System.Boolean)	false)}	)]
		public	virtual	System.Boolean	SendToAdministrator
		{
			set
			{
				this.sendToAdministrator=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"SendToAdministrator");
			}
			get
			{
				return	this.sendToAdministrator;
			}
		}		
		#endregion;					
		#region		the	SendToCustomNotificationList	property
				private	System.Boolean	sendToCustomNotificationList;						
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{((System.Boolean)	false)}	)]
		public	virtual	System.Boolean	SendToCustomNotificationList
		{
			set
			{
				this.sendToCustomNotificationList=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"SendToCustomNotificationList");
			}
			get
			{
				return	this.sendToCustomNotificationList;
			}
		}		
		#endregion;					
		#region		the	CustomNotificationList	property
				/// <summary>
				/// The list is stored as a single string; nothing in this class parses, splits or
				/// trims it.
				/// </summary>
				private	System.String	customNotificationList;						
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{""}	)]
		public	virtual	System.String	CustomNotificationList
		{
			set
			{
				this.customNotificationList=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"CustomNotificationList");
			}
			get
			{
				return	this.customNotificationList;
			}
		}		
		#endregion;					
		#region		the	ReportGenerationServerHostName	property
				/// <summary>
				/// The host name is a plain string stored as given. No validator attribute is
				/// declared on this property.
				/// </summary>
				private	System.String	reportGenerationServerHostName;						
		[Enterprise.Configuration.DefaultPropertyValueAttribute(
			Values	=	new	object[]	{""}	)]
		public	virtual	System.String	ReportGenerationServerHostName
		{
			set
			{
				this.reportGenerationServerHostName=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										// The string passed here must match the property
																										// name exactly, because the helper receives only the
																										// object and this text. If the property is renamed
																										// without updating the string, the helper is handed
																										// a name the property no longer has.
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"ReportGenerationServerHostName");
			}
			get
			{
				return	this.reportGenerationServerHostName;
			}
		}		
		#endregion;					
	}
}
