/*
 * Holds a weekly time slot as a day of the week, an hour and a minute. Each setter writes its
 * field, fires SubsetAction when it is set, then calls CodeGenerationHelper.ValidateProperty. Hour
 * and Minute carry range validator attributes. The report template subsets store instances of this
 * class and pass them to SetActionOnModify.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Sections;
using Enterprise.Configuration.Subsets.Parameters;
using Enterprise.Configuration.Subsets.Persistence;
using Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration.Validation;

namespace Enterprise.Configuration.Subsets.Scheduling
{
    [Enterprise.Configuration.Persistence.PersistenceGeneratedAttribute()]
    public	class	WeeklySchedule	:	IWeeklySchedule
    {
        private	System.Action	SubsetAction	=	null;		
						/// <summary>
						/// Initializes an instance of the 
						/// <see cref="Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule"/>
						/// class.
						/// </summary> 
				public	WeeklySchedule()
		{}					
		#region		the	DayOfWeek	property
										/// <summary>
										/// An unassigned System.DayOfWeek field holds
										/// DayOfWeek.Sunday, the enum's zero value, and no default
										/// attribute overrides it.
										/// </summary>
										private	System.DayOfWeek	dayOfWeek; 																						
		public	virtual	System.DayOfWeek	DayOfWeek
		{
			set
			{
				this.dayOfWeek=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"DayOfWeek");
			}
			get
			{
				return	this.dayOfWeek;
			}
		}		
		#endregion;					
		#region		the	Hour	property
				private	System.		 Int32	hour;																																																																																										
		/// <summary>
		/// The bounds 0 and 23 with Negated set to false mean the range is not inverted. With
		/// Minute, this spans times from 0:00 to 23:59.
		/// </summary>
		[Enterprise.Configuration.Validation.IntRangeValidatorAttribute(
			LowerBound	=	0,
			UpperBound	=	23,
			Negated	=	false,
			Ruleset	=	 ""
		)]			public	virtual	System.Int32	Hour
		{
			set
			{
				// The value is stored before validation, so an out-of-range hour such as 25 is
				// already in the field when ValidateProperty runs.
				this.hour=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"Hour");
			}
			get
			{
				return	this.hour;
			}
		}		
		#endregion;					
		#region		the	Minute	property
				private	System.		 Int32	minute;																																																																																										
		/// <summary>
		/// Minute uses the same attribute with bounds 0 and 59, and the same store-then-validate
		/// order as Hour.
		/// </summary>
		[Enterprise.Configuration.Validation.IntRangeValidatorAttribute(
			LowerBound	=	0,
			UpperBound	=	59,
			Negated	=	false,
			Ruleset	=	 ""
		)]			public	virtual	System.Int32	Minute
		{
			set
			{
				this.minute=value;
				if	(this.SubsetAction	!=	null)
				{
															this.SubsetAction();
														};
																										Enterprise.Configuration.CodeGenerationHelpers.CodeGenerationHelper.ValidateProperty(this,"Minute");
			}
			get
			{
				return	this.minute;
			}
		}		
		#endregion;					
	}
}
