/*
 * Stores a report template's scheduling, name, detail level, time frame and notification settings
 * in fields behind virtual properties, and implements IScheduledReportTemplateSubset directly with
 * no storage attribute. Each setter writes its field, invokes SubsetAction when it is non-null,
 * and then calls CodeGenerationHelper.ValidateProperty with the property name. The daily, weekly
 * and monthly schedules use one field each, with an explicit interface accessor and a concrete
 * public accessor. Their setters run CheckValue, cast the value, and pass the child to
 * SetActionOnModify when a callback exists.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Sections;
using Enterprise.Configuration.Subsets.Parameters;
using Enterprise.Configuration.Subsets.Persistence;


namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Only PersistenceGeneratedAttribute is applied here, and this file does not import the
    /// Storage namespace. The explicit members below satisfy IScheduledReportTemplateSubset without
    /// an intermediate interface.
    /// </summary>
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public	class	ScheduledReportTemplateSubset	:	IScheduledReportTemplateSubset
    {
        /// <summary>
        /// Every setter checks this callback slot. While it is null, setters skip both notification
        /// and child linking.
        /// </summary>
        private	System.Action	SubsetAction	=	null;		
						/// <summary>
						/// Initializes an instance of the 
						/// <see cref="Configuration.SecurityForExchange.Statistics.ScheduledReportTemplateSubset"/>
						/// class.
						/// </summary> 
				public	ScheduledReportTemplateSubset()
		{}					
		#region		the	PerformScheduledGeneration	property
								/// <summary>
								/// There is no default attribute on this property, so the field
								/// starts at false from ordinary field initialisation.
								/// </summary>
								private	System.Boolean	performScheduledGeneration; 												
		public	virtual	System.Boolean	PerformScheduledGeneration
		{
			set
			{
				// The value is stored first, so the callback and ValidateProperty both run against
				// the new value. The value stays set whatever validation reports.
				this.performScheduledGeneration=value;
				// The callback fires on every assignment, including one that repeats the current
				// value, since no comparison with the old value is made.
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
		/// Enum value 0 is declared as the default, and it is also the field's initial value.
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
												/// Reading this explicit member returns the concrete
												/// dailySchedule field. Writing it requires an
												/// EveryDaySchedule instance behind the
												/// IEveryDaySchedule reference.
												/// </summary>
												Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule	
		IScheduledReportTemplateSubset.DailySchedule
		{
			set
			{
				Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.CheckValue
					(value,	typeof(Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)	);
				// The cast enforces the concrete type at runtime. For example, passing some other
				// IEveryDaySchedule implementation raises InvalidCastException here if CheckValue
				// has not already rejected it.
				this.dailySchedule=	(Enterprise.Configuration.Subsets.
								Scheduling.EveryDaySchedule)	value;
				if	(this.SubsetAction	!=	null)
				{
								// Linking happens before the parent's callback fires, so by the
								// time that callback runs the new child already carries the
								// delegate.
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
		/// <summary>
		/// This concrete public accessor shares dailySchedule with the explicit one, so the two
		/// setters must be kept in step when either is changed.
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
										private	Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule	weeklySchedule; 						
												/// <summary>
												/// This is the interface view of weeklySchedule. The
												/// stored object is the concrete WeeklySchedule from
												/// Enterprise.Configuration.Subsets.Scheduling.
												/// </summary>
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
										private	Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule	monthlySchedule; 						
												/// <summary>
												/// This is the interface view of monthlySchedule,
												/// with the same check, cast, link, notify and
												/// validate sequence.
												/// </summary>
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
		/// The empty-string default is declared only as metadata; the field itself starts null.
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
		/// The Detalization default is 0, which matches an unassigned enum field.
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
		/// Each recipient flag is validated under its own name only.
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
				/// The list string is stored unchanged.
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
				private	System.String	reportGenerationServerHostName;						
		/// <summary>
		/// The host name is stored unchanged, and no validator attribute is declared on this
		/// property.
		/// </summary>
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
																										// The string passed here must equal the property
																										// name.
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
