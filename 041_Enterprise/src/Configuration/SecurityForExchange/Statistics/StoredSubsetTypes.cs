/*
 * Defines persisted configuration subsets for statistics reports: three report template classes
 * and four registries that hold lists of ReportDescriptor entries. Every setter in the template
 * classes, and every ICollection-typed Reports setter, runs in the same order: it stores the value
 * in the backing field, invokes SubsetAction if one is present, and then calls
 * CodeGenerationHelper.ValidateProperty with the property's name. Schedule and report-list members
 * are exposed twice: once through an explicit interface property typed by an interface or
 * ICollection, and once through a public virtual property typed by the concrete class or an array.
 * Each pair shares one backing field. When a nested schedule or list is assigned while an action
 * is present, SetActionOnModify passes that action down to the new object before the action is
 * invoked.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.ComponentModel.Design;
using can = Enterprise.Configuration.CodeGenerationHelpers;
using Enterprise.Configuration;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Storage;
namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Антивирус для транспортного агента report template data
    /// </summary>
    [PersistenceGenerated]
    [FileStored]
    public class AntivirusForTransportReportTemplateSubset : IAntivirusForTransportReportTemplateSubset
    {
        /// <summary>
        /// Construction assigns nothing, so every field keeps its CLR default (false, the enum's
        /// zero value, null references) and SubsetAction stays null. The DefaultPropertyValue
        /// values declared below are therefore not applied here, and setters called on a fresh
        /// instance skip the action and go straight to ValidateProperty.
        /// </summary>
        public AntivirusForTransportReportTemplateSubset()
        {
        }
        /// <summary>
        /// Change callback shared by every setter of this instance; when it is null, setters only
        /// store and validate. When present, it is also handed to each newly assigned schedule
        /// through SetActionOnModify, so one action covers edits to this subset and to the
        /// schedules it holds.
        /// </summary>
        private global::System.Action SubsetAction;
        /// <summary>
        /// Unlike the flags further down, this one has no DefaultPropertyValue attribute, so its
        /// only starting value is the CLR default false.
        /// </summary>
        private bool performScheduledGeneration;

        // Флаг, указывающий на то, что отчет будет сохранятся автоматически по расписанию.
        public virtual bool PerformScheduledGeneration
        {
            get
            {
                return performScheduledGeneration;
            }
            set
            {
                // The value is stored before the action and validation run, so both see the new
                // state. If ValidateProperty throws, the field already holds the new value and the
                // action has already fired.
                performScheduledGeneration = value;
                // No equality check comes first, so assigning the value the field already holds
                // still invokes the action and validation again.
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                // Validation is keyed by this name literal, which has to be kept in step with the
                // property name if the property is renamed.
                can.CodeGenerationHelper.ValidateProperty(this, "PerformScheduledGeneration");
            }
        }
        /// <summary>
        /// The declared default is Daily, but the empty constructor leaves this field at the enum's
        /// zero value until a setter or loader assigns it.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType scheduleType;

        // Параметр, определяющий тип расписания для генерации отчета.
        [DefaultPropertyValue(Values = new object[] {
            global::Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType.Daily})]
        public virtual global::Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType ScheduleType
        {
            get
            {
                return scheduleType;
            }
            set
            {
                // Changing the schedule type does not touch dailySchedule, weeklySchedule or
                // monthlySchedule; all three stay stored whichever type is selected.
                scheduleType = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "ScheduleType");
            }
        }
        /// <summary>
        /// One backing field serves both DailySchedule properties, so a schedule set through the
        /// interface is returned by the concrete property, and the reverse.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule dailySchedule;

        // Параметры, определяющие ежедневное расписание.
        global::Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule IScheduledReportTemplateSubset.DailySchedule
        {
            // Explicit implementation of IScheduledReportTemplateSubset.DailySchedule; for it to
            // compile, IAntivirusForTransportReportTemplateSubset must extend
            // IScheduledReportTemplateSubset.
            get
            {
                return dailySchedule;
            }
            set
            {
                // The interface type admits any IEveryDaySchedule, but only an EveryDaySchedule is
                // stored. CheckValue gets the concrete type, and the cast below throws
                // InvalidCastException for any other non-null implementation, while the cast
                // itself lets null through.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                dailySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value));
                if (this.SubsetAction != null)
                {
                    // Hooks the action to the newly stored schedule so that later edits inside it
                    // also reach SubsetAction. This only happens when an action is present, and
                    // the setter makes no call on the schedule it replaced.
                    can.CodeGenerationHelper.SetActionOnModify(this.dailySchedule, SubsetAction);
                    // Runs after the hook so the assignment itself fires the action exactly once.
                    // For example, assigning a new EveryDaySchedule with an action attached stores
                    // it, hooks the action to it, calls the action once, then validates
                    // "DailySchedule".
                    this.SubsetAction();
                }
                // Both DailySchedule setters validate under this same name because they write the
                // same field.
                can.CodeGenerationHelper.ValidateProperty(this, "DailySchedule");
            }
        }

        // Параметры, определяющие ежедневное расписание.
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule DailySchedule
        {
            // Reads the field shared with the explicit interface property, so both getters return
            // the same stored value.
            get
            {
                return dailySchedule;
            }
            set
            {
                // The parameter is already typed EveryDaySchedule here, so the cast below cannot
                // fail; CheckValue still receives the same concrete type as the interface setter
                // does.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                dailySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value));
                if (this.SubsetAction != null)
                {
                    // Same hook as in the interface setter, skipped when no action is attached, in
                    // which case later edits inside the schedule are not tied to this subset by
                    // this setter.
                    can.CodeGenerationHelper.SetActionOnModify(this.dailySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "DailySchedule");
            }
        }
        /// <summary>
        /// Shared by the interface and concrete WeeklySchedule properties, like dailySchedule.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule weeklySchedule;
        // Параметры, определяющие еженедельное расписание.
        global::Enterprise.Configuration.Subsets.Scheduling.IWeeklySchedule IScheduledReportTemplateSubset.WeeklySchedule
        {
            get
            {
                return weeklySchedule;
            }
            set
            {
                // Only a WeeklySchedule is accepted; any other IWeeklySchedule implementation is
                // rejected by CheckValue or fails the cast on the next line.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule));
                weeklySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule)(value));
                if (this.SubsetAction != null)
                {
                    // Ties edits inside the new weekly schedule to this subset's action, only
                    // while an action is attached.
                    can.CodeGenerationHelper.SetActionOnModify(this.weeklySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "WeeklySchedule");
            }
        }

        // Параметры, определяющие еженедельное расписание.
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule WeeklySchedule
        {
            // Returns the same stored weekly schedule as the explicit interface getter.
            get
            {
                return weeklySchedule;
            }
            set
            {
                // Same sequence as the interface setter: check, store, hook, notify, validate
                // under "WeeklySchedule".
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule));
                weeklySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule)(value));
                if (this.SubsetAction != null)
                {
                    can.CodeGenerationHelper.SetActionOnModify(this.weeklySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "WeeklySchedule");
            }
        }
        /// <summary>
        /// Shared by both MonthlySchedule properties; it stays stored even when ScheduleType
        /// selects another schedule kind.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule monthlySchedule;
        // Параметры, определяющие ежемесячное расписание.
        global::Enterprise.Configuration.Subsets.Scheduling.IMonthlySchedule IScheduledReportTemplateSubset.MonthlySchedule
        {
            get
            {
                return monthlySchedule;
            }
            set
            {
                // Non-MonthlySchedule implementations of IMonthlySchedule cannot be stored; the
                // check and the cast both name the concrete class.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule));
                monthlySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)(value));
                if (this.SubsetAction != null)
                {
                    // The hook precedes the action call, so a nested edit and a direct assignment
                    // both reach the same callback.
                    can.CodeGenerationHelper.SetActionOnModify(this.monthlySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "MonthlySchedule");
            }
        }

        // Параметры, определяющие ежемесячное расписание.
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule MonthlySchedule
        {
            get
            {
                return monthlySchedule;
            }
            set
            {
                // Concrete-typed entry point; its steps match the interface setter above.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule));
                monthlySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)(value));
                if (this.SubsetAction != null)
                {
                    can.CodeGenerationHelper.SetActionOnModify(this.monthlySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "MonthlySchedule");
            }
        }
        /// <summary>
        /// The declared default is an empty string, but the field starts null because the
        /// constructor assigns nothing, so readers may see either.
        /// </summary>
        private string name;

        // Имя.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Stored as given: this setter neither trims nor rejects null, so any such
                // checking can only come from ValidateProperty below.
                name = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Name");
            }
        }
        /// <summary>
        /// The declared default is Standard; until it is assigned, the field holds the enum's zero
        /// value.
        /// </summary>
        private global::Configuration.SecurityForExchange.Statistics.ReportDetalization detalization;

        // Параметр определяет детализацию отчета.
        [DefaultPropertyValue(Values = new object[] {
            Configuration.SecurityForExchange.Statistics.ReportDetalization.Standard})]
        public virtual global::Configuration.SecurityForExchange.Statistics.ReportDetalization Detalization
        {
            get
            {
                return detalization;
            }
            set
            {
                // As in every setter here, the action fires before validation, so it runs even for
                // a value that validation then rejects.
                detalization = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Detalization");
            }
        }
        /// <summary>
        /// The declared default is Day; the empty constructor leaves the enum's zero value instead.
        /// </summary>
        private global::Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength timeFrameLength;

        // Параметр определяет временной интервал отчета.
        [DefaultPropertyValue(Values = new object[] {
            Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength.Day})]
        public virtual global::Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength TimeFrameLength
        {
            get
            {
                return timeFrameLength;
            }
            set
            {
                // No range check on the enum here, so any value the enum type can hold, including
                // undefined numeric values, is stored before validation.
                timeFrameLength = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "TimeFrameLength");
            }
        }
        /// <summary>
        /// The declared default false matches the CLR default, so this flag starts as declared even
        /// without anything applying the attribute.
        /// </summary>
        private bool sendToAdministrator;

        // Флаг указывающий, что необходимо отправлять отчет на почту администратора.
        [DefaultPropertyValue(Values = new object[] {
            false})]
        public virtual bool SendToAdministrator
        {
            get
            {
                return sendToAdministrator;
            }
            set
            {
                sendToAdministrator = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "SendToAdministrator");
            }
        }
        /// <summary>
        /// Stored independently of customNotificationList; nothing here requires the list to be
        /// filled when this flag is true.
        /// </summary>
        private bool sendToCustomNotificationList;

        // Флаг, указывающий, что необходимо отправлять отчет в персональный список уведомлений.
        [DefaultPropertyValue(Values = new object[] {
            false})]
        public virtual bool SendToCustomNotificationList
        {
            get
            {
                return sendToCustomNotificationList;
            }
            set
            {
                // Setting the flag does not read or check CustomNotificationList, so the flag can
                // be true while the list is null or empty.
                sendToCustomNotificationList = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "SendToCustomNotificationList");
            }
        }
        /// <summary>
        /// Held as one string; this class does not split it into separate addresses or check their
        /// format.
        /// </summary>
        private string customNotificationList;

        // Параметр, определяющий список адресов электронной почты.
        // На эти адреса будут отправлятся отчеты.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string CustomNotificationList
        {
            get
            {
                return customNotificationList;
            }
            set
            {
                // The whole string replaces the previous one; there is no merge with earlier
                // addresses.
                customNotificationList = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "CustomNotificationList");
            }
        }
        /// <summary>
        /// Plain string with no parsing or resolution in this class; it starts null despite its
        /// empty-string default.
        /// </summary>
        private string reportGenerationServerHostName;

        // Параметр сдержит доменное имя сервера или его NetBIOS-имя,
        // на котором будет производится генерация отчета.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string ReportGenerationServerHostName
        {
            get
            {
                return reportGenerationServerHostName;
            }
            set
            {
                // The host name is stored without any lookup, so an unreachable name is accepted
                // here unless ValidateProperty objects.
                reportGenerationServerHostName = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "ReportGenerationServerHostName");
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Антивирус report template data
    /// </summary>
    [Enterprise.Configuration.Storage.ClusterStored]
    [PersistenceGenerated]
    public class AntivirusReportTemplateSubset : IAntivirusReportTemplateSubset
    {
        /// <summary>
        /// Member for member the same as AntivirusForTransportReportTemplateSubset, but marked
        /// ClusterStored instead of FileStored and implementing IAntivirusReportTemplateSubset.
        /// Keeping the two aligned requires editing both.
        /// </summary>
        public AntivirusReportTemplateSubset()
        {
        }
        /// <summary>
        /// Same role as in the transport template: a null action means setters only store and
        /// validate; a present one is also pushed into nested schedules.
        /// </summary>
        private global::System.Action SubsetAction;
        /// <summary>
        /// No DefaultPropertyValue attribute, so it starts false.
        /// </summary>
        private bool performScheduledGeneration;

        // Флаг, указывающий на то, что отчет будет сохранятся автоматически по расписанию.
        public virtual bool PerformScheduledGeneration
        {
            get
            {
                return performScheduledGeneration;
            }
            set
            {
                // Stored before the action and validation, so both observe the new value; repeated
                // assignment of the same value still notifies.
                performScheduledGeneration = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "PerformScheduledGeneration");
            }
        }
        /// <summary>
        /// The declared default is Daily; the field holds the enum's zero value until assigned.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType scheduleType;

        // Параметр, определяющий тип расписания для генерации отчета.
        [DefaultPropertyValue(Values = new object[] {
            global::Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType.Daily})]
        public virtual global::Enterprise.Configuration.Subsets.Statistics.StatisticsScheduleType ScheduleType
        {
            get
            {
                return scheduleType;
            }
            set
            {
                // Switching the type leaves all three schedule fields in place.
                scheduleType = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "ScheduleType");
            }
        }
        /// <summary>
        /// Backing field for both DailySchedule properties of this class.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule dailySchedule;

        // Параметры, определяющие ежедневное расписание.
        global::Enterprise.Configuration.Subsets.Scheduling.IEveryDaySchedule IScheduledReportTemplateSubset.DailySchedule
        {
            get
            {
                return dailySchedule;
            }
            set
            {
                // Rejects any IEveryDaySchedule that is not an EveryDaySchedule, through
                // CheckValue or the cast.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                dailySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value));
                if (this.SubsetAction != null)
                {
                    // Hooks the action to the new daily schedule, only when one is attached; the
                    // replaced schedule receives no call.
                    can.CodeGenerationHelper.SetActionOnModify(this.dailySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "DailySchedule");
            }
        }

        // Параметры, определяющие ежедневное расписание.
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule DailySchedule
        {
            get
            {
                return dailySchedule;
            }
            set
            {
                // Concrete-typed setter with the same check, store, hook, notify and validate
                // steps as the interface setter.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule));
                dailySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.EveryDaySchedule)(value));
                if (this.SubsetAction != null)
                {
                    can.CodeGenerationHelper.SetActionOnModify(this.dailySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "DailySchedule");
            }
        }
        /// <summary>
        /// Shared by the interface and concrete WeeklySchedule properties.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule weeklySchedule;
        // Параметры, определяющие еженедельное расписание.
        global::Enterprise.Configuration.Subsets.Scheduling.IWeeklySchedule IScheduledReportTemplateSubset.WeeklySchedule
        {
            get
            {
                return weeklySchedule;
            }
            set
            {
                // Only a WeeklySchedule can be stored through the interface-typed property.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule));
                weeklySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule)(value));
                if (this.SubsetAction != null)
                {
                    // Nested edits to the weekly schedule reach this subset's action after this
                    // hook.
                    can.CodeGenerationHelper.SetActionOnModify(this.weeklySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "WeeklySchedule");
            }
        }

        // Параметры, определяющие еженедельное расписание.
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule WeeklySchedule
        {
            get
            {
                return weeklySchedule;
            }
            set
            {
                // Same steps as the explicit interface setter, with a parameter that already has
                // the concrete type.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule));
                weeklySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.WeeklySchedule)(value));
                if (this.SubsetAction != null)
                {
                    can.CodeGenerationHelper.SetActionOnModify(this.weeklySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "WeeklySchedule");
            }
        }
        /// <summary>
        /// Shared by both MonthlySchedule properties of this class.
        /// </summary>
        private global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule monthlySchedule;
        // Параметры, определяющие ежемесячное расписание.
        global::Enterprise.Configuration.Subsets.Scheduling.IMonthlySchedule IScheduledReportTemplateSubset.MonthlySchedule
        {
            get
            {
                return monthlySchedule;
            }
            set
            {
                // Any IMonthlySchedule other than MonthlySchedule is rejected by the check or the
                // cast.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule));
                monthlySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)(value));
                if (this.SubsetAction != null)
                {
                    // The hook comes before the direct action call, so the callback fires once for
                    // the assignment and again for later nested edits.
                    can.CodeGenerationHelper.SetActionOnModify(this.monthlySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "MonthlySchedule");
            }
        }

        // Параметры, определяющие ежемесячное расписание.
        public virtual global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule MonthlySchedule
        {
            get
            {
                return monthlySchedule;
            }
            set
            {
                // The concrete-typed path; its validation name matches the interface setter
                // because both write monthlySchedule.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule));
                monthlySchedule = ((global::Enterprise.Configuration.Subsets.Scheduling.MonthlySchedule)(value));
                if (this.SubsetAction != null)
                {
                    can.CodeGenerationHelper.SetActionOnModify(this.monthlySchedule, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "MonthlySchedule");
            }
        }
        /// <summary>
        /// Starts null, although the attribute declares an empty string.
        /// </summary>
        private string name;

        // Имя.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Stored unchanged; null and empty are not distinguished by this setter.
                name = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Name");
            }
        }
        /// <summary>
        /// The declared default is Standard; the constructor leaves the enum's zero value.
        /// </summary>
        private global::Configuration.SecurityForExchange.Statistics.ReportDetalization detalization;

        // Параметр определяет детализацию отчета.
        [DefaultPropertyValue(Values = new object[] {
            Configuration.SecurityForExchange.Statistics.ReportDetalization.Standard})]
        public virtual global::Configuration.SecurityForExchange.Statistics.ReportDetalization Detalization
        {
            get
            {
                return detalization;
            }
            set
            {
                detalization = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Detalization");
            }
        }
        /// <summary>
        /// The declared default is Day, not applied by the constructor.
        /// </summary>
        private global::Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength timeFrameLength;

        // Параметр определяет временной интервал отчета.
        [DefaultPropertyValue(Values = new object[] {
            Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength.Day})]
        public virtual global::Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength TimeFrameLength
        {
            get
            {
                return timeFrameLength;
            }
            set
            {
                // The action fires before validation, so it sees values that validation may later
                // reject.
                timeFrameLength = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "TimeFrameLength");
            }
        }
        /// <summary>
        /// The default false equals the CLR default.
        /// </summary>
        private bool sendToAdministrator;

        // Флаг указывающий, что необходимо отправлять отчет на почту администратора.
        [DefaultPropertyValue(Values = new object[] {
            false})]
        public virtual bool SendToAdministrator
        {
            get
            {
                return sendToAdministrator;
            }
            set
            {
                sendToAdministrator = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "SendToAdministrator");
            }
        }
        /// <summary>
        /// Not linked to customNotificationList by any check in this class.
        /// </summary>
        private bool sendToCustomNotificationList;

        // Флаг, указывающий, что необходимо отправлять отчет в персональный список уведомлений.
        [DefaultPropertyValue(Values = new object[] {
            false})]
        public virtual bool SendToCustomNotificationList
        {
            get
            {
                return sendToCustomNotificationList;
            }
            set
            {
                // Setting this flag does not inspect CustomNotificationList.
                sendToCustomNotificationList = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "SendToCustomNotificationList");
            }
        }
        /// <summary>
        /// One string holding the address list, not parsed or split here.
        /// </summary>
        private string customNotificationList;

        // Параметр, определяющий список адресов электронной почты.
        // На эти адреса будут отправлятся отчеты.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string CustomNotificationList
        {
            get
            {
                return customNotificationList;
            }
            set
            {
                // Replaces the whole stored list string.
                customNotificationList = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "CustomNotificationList");
            }
        }
        /// <summary>
        /// The host name is stored as an unvalidated string; it starts null.
        /// </summary>
        private string reportGenerationServerHostName;

        // Параметр сдержит доменное имя сервера или его NetBIOS-имя,
        // на котором будет производится генерация отчета.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string ReportGenerationServerHostName
        {
            get
            {
                return reportGenerationServerHostName;
            }
            set
            {
                // No lookup of the host occurs here; only ValidateProperty runs after the action.
                reportGenerationServerHostName = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "ReportGenerationServerHostName");
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Отчет report template data
    /// </summary>
    [Enterprise.Configuration.Storage.ClusterStored]
    [PersistenceGenerated]
    public class QuickReportTemplateSubset : IQuickReportTemplateSubset
    {
        /// <summary>
        /// Holds the same report options as the antivirus templates, without
        /// PerformScheduledGeneration, ScheduleType or schedule members, and with a ReportType
        /// member added; it is ClusterStored.
        /// </summary>
        public QuickReportTemplateSubset()
        {
        }
        /// <summary>
        /// Change callback for this template. With no schedules to hook, it is only invoked
        /// directly by each setter when non-null.
        /// </summary>
        private global::System.Action SubsetAction;
        /// <summary>
        /// The declared default is AntivirusForMailbox, but the field starts at the enum's zero
        /// value because the constructor assigns nothing.
        /// </summary>
        private global::Configuration.SecurityForExchange.Statistics.ReportType reportType;

        // Тип отчета.
        [DefaultPropertyValue(Values = new object[] {
            Configuration.SecurityForExchange.Statistics.ReportType.AntivirusForMailbox})]
        public virtual global::Configuration.SecurityForExchange.Statistics.ReportType ReportType
        {
            get
            {
                return reportType;
            }
            set
            {
                // The report type is stored before notification; changing it does not reset
                // Detalization or TimeFrameLength.
                reportType = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "ReportType");
            }
        }
        /// <summary>
        /// Starts null despite the empty-string default.
        /// </summary>
        private string name;

        // Имя.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Stored unchanged, then the action runs, then validation under "Name".
                name = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Name");
            }
        }
        /// <summary>
        /// The declared default is Standard; the field holds the enum's zero value until assigned.
        /// </summary>
        private global::Configuration.SecurityForExchange.Statistics.ReportDetalization detalization;

        // Параметр определяет детализацию отчета.
        [DefaultPropertyValue(Values = new object[] {
            Configuration.SecurityForExchange.Statistics.ReportDetalization.Standard})]
        public virtual global::Configuration.SecurityForExchange.Statistics.ReportDetalization Detalization
        {
            get
            {
                return detalization;
            }
            set
            {
                detalization = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Detalization");
            }
        }
        /// <summary>
        /// The declared default is Day; it is not applied by the empty constructor.
        /// </summary>
        private global::Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength timeFrameLength;

        // Параметр определяет временной интервал отчета.
        [DefaultPropertyValue(Values = new object[] {
            Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength.Day})]
        public virtual global::Configuration.SecurityForExchange.Statistics.ReportTimeFrameLength TimeFrameLength
        {
            get
            {
                return timeFrameLength;
            }
            set
            {
                // No range check on the enum before the action fires.
                timeFrameLength = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "TimeFrameLength");
            }
        }
        /// <summary>
        /// Starts false, matching its declared default.
        /// </summary>
        private bool sendToAdministrator;

        // Флаг указывающий, что необходимо отправлять отчет на почту администратора.
        [DefaultPropertyValue(Values = new object[] {
            false})]
        public virtual bool SendToAdministrator
        {
            get
            {
                return sendToAdministrator;
            }
            set
            {
                sendToAdministrator = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "SendToAdministrator");
            }
        }
        /// <summary>
        /// Independent of customNotificationList; no cross-check in this class.
        /// </summary>
        private bool sendToCustomNotificationList;

        // Флаг, указывающий, что необходимо отправлять отчет в персональный список уведомлений.
        [DefaultPropertyValue(Values = new object[] {
            false})]
        public virtual bool SendToCustomNotificationList
        {
            get
            {
                return sendToCustomNotificationList;
            }
            set
            {
                sendToCustomNotificationList = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "SendToCustomNotificationList");
            }
        }
        /// <summary>
        /// The address list is kept as one unparsed string.
        /// </summary>
        private string customNotificationList;

        // Параметр, определяющий список адресов электронной почты.
        // На эти адреса будут отправлятся отчеты.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string CustomNotificationList
        {
            get
            {
                return customNotificationList;
            }
            set
            {
                customNotificationList = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "CustomNotificationList");
            }
        }
        /// <summary>
        /// Starts null; the setter stores any string without resolving it.
        /// </summary>
        private string reportGenerationServerHostName;

        // Параметр сдержит доменное имя сервера или его NetBIOS-имя,
        // на котором будет производится генерация отчета.
        [DefaultPropertyValue(Values = new object[] {
            ""})]
        public virtual string ReportGenerationServerHostName
        {
            get
            {
                return reportGenerationServerHostName;
            }
            set
            {
                // Stored, then the action runs if attached, then validation under
                // "ReportGenerationServerHostName".
                reportGenerationServerHostName = value;
                if (this.SubsetAction != null)
                {

                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "ReportGenerationServerHostName");
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Registry holding a list of ReportDescriptor entries. It carries neither FileStored nor
    /// ClusterStored, and the three registries below repeat its members rather than deriving from
    /// it.
    /// </summary>
    [PersistenceGenerated]
    public class ReportStorageRegistrySubsetBase : IReportStorageRegistrySubsetBase
    {
        public ReportStorageRegistrySubsetBase()
        {
        }
        /// <summary>
        /// Callback passed to ToList and SetActionOnModify, and invoked by the ICollection setter
        /// when non-null.
        /// </summary>
        private global::System.Action SubsetAction;
        /// <summary>
        /// Single backing list behind both Reports properties; it starts null because the
        /// constructor assigns nothing.
        /// </summary>
        private global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor> reports;

        /// <summary>
        /// The explicit ICollection property hands out the stored list field itself, not an array,
        /// so edits made through it act on what this subset holds.
        /// </summary>
        global::System.Collections.Generic.ICollection<ReportDescriptor> IReportStorageRegistrySubsetBase.Reports
        {
            get
            {
                return reports;
            }
            set
            {
                // Only an ObservableList<ReportDescriptor> can be stored; any other ICollection is
                // rejected by CheckValue or fails the cast.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>));
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(value));
                if (this.SubsetAction != null)
                {
                    // When an action is attached, it is hooked to the new list so later additions
                    // or removals can reach it, and it then fires once for the assignment itself.
                    can.CodeGenerationHelper.SetActionOnModify(this.reports, SubsetAction);
                    this.SubsetAction();
                }
                // The validation name "Reports" is shared by both Reports properties because they
                // write one field.
                can.CodeGenerationHelper.ValidateProperty(this, "Reports");
            }
        }

        /// <summary>
        /// Array-typed view of the same reports field.
        /// </summary>
        public virtual ReportDescriptor[] Reports
        {
            get
            {
                // Rebuilt through ToArray from the current list on every read.
                return ((ReportDescriptor[])(can.CodeGenerationHelper.ToArray<ReportDescriptor>(reports)));
            }
            set
            {
                // Rebuilds the field from the array through ToList, passing the concrete list type
                // and the current SubsetAction. Unlike the ICollection setter, it neither invokes
                // SubsetAction nor calls ValidateProperty itself.
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(can.CodeGenerationHelper.ToList<ReportDescriptor>(typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>), value, this.SubsetAction)));
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Same Reports pair as ReportStorageRegistrySubsetBase, but marked FileStored. Its explicit
    /// property implements IReportStorageRegistrySubsetBase.Reports, so
    /// IReportStorageRegistryHubSubset must extend that interface.
    /// </summary>
    [PersistenceGenerated]
    [FileStored]
    public class ReportStorageRegistryHubSubset : IReportStorageRegistryHubSubset
    {
        public ReportStorageRegistryHubSubset()
        {
        }
        /// <summary>
        /// Used the same way as in the base registry: passed to ToList, hooked into an assigned
        /// list, and invoked only when non-null.
        /// </summary>
        private global::System.Action SubsetAction;
        /// <summary>
        /// Starts null; both Reports properties read and write this one field.
        /// </summary>
        private global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor> reports;

        /// <summary>
        /// Returns the stored list field itself, so edits through this collection act on the hub
        /// registry's contents.
        /// </summary>
        global::System.Collections.Generic.ICollection<ReportDescriptor> IReportStorageRegistrySubsetBase.Reports
        {
            get
            {
                return reports;
            }
            set
            {
                // Accepts only an ObservableList<ReportDescriptor>; other collection types are
                // rejected before being stored.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>));
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(value));
                if (this.SubsetAction != null)
                {
                    // Hook first, then a single direct call, and only while an action is attached.
                    can.CodeGenerationHelper.SetActionOnModify(this.reports, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Reports");
            }
        }

        public virtual ReportDescriptor[] Reports
        {
            get
            {
                // Unlike the base registry's getter, there is no explicit array cast here; the
                // ToArray result is returned as is.
                return can.CodeGenerationHelper.ToArray<ReportDescriptor>(reports);
            }
            set
            {
                // This setter does not call SubsetAction or ValidateProperty directly; the action
                // only goes to ToList.
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(can.CodeGenerationHelper.ToList<ReportDescriptor>(typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>), value, this.SubsetAction)));
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// Same Reports pair as the hub registry, marked ClusterStored, and also implementing
    /// IReportStorageRegistrySubsetBase.Reports through its own interface.
    /// </summary>
    [PersistenceGenerated]
    [ClusterStored]
    public class ReportStorageRegistryMailboxSubset : IReportStorageRegistryMailboxSubset
    {
        public ReportStorageRegistryMailboxSubset()
        {
        }
        /// <summary>
        /// Same role as in the other registries: invoked by the ICollection setter when non-null
        /// and passed to ToList by the array setter.
        /// </summary>
        private global::System.Action SubsetAction;
        /// <summary>
        /// Starts null and backs both Reports properties.
        /// </summary>
        private global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor> reports;

        /// <summary>
        /// Gives callers the stored list field itself rather than an array.
        /// </summary>
        global::System.Collections.Generic.ICollection<ReportDescriptor> IReportStorageRegistrySubsetBase.Reports
        {
            get
            {
                return reports;
            }
            set
            {
                // Only the concrete observable list type passes the check and the cast.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>));
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(value));
                if (this.SubsetAction != null)
                {
                    // The action is hooked to the new list before it fires for the assignment.
                    can.CodeGenerationHelper.SetActionOnModify(this.reports, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Reports");
            }
        }

        public virtual ReportDescriptor[] Reports
        {
            get
            {
                // The array is built from the current list by ToArray on every read.
                return can.CodeGenerationHelper.ToArray<ReportDescriptor>(reports);
            }
            set
            {
                // The array is converted back into an ObservableList through ToList, with the
                // current action passed along; no validation call is made here.
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(can.CodeGenerationHelper.ToList<ReportDescriptor>(typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>), value, this.SubsetAction)));
            }
        }
    }
}
namespace Configuration.SecurityForExchange.Statistics
{
    /// <summary>
    /// FileStored registry whose explicit property implements IReportStorageRegistrySubset.Reports
    /// directly rather than the base interface's member, with the same array and collection pair as
    /// the other registries.
    /// </summary>
    [PersistenceGenerated]
    [FileStored]
    public class ReportStorageRegistrySubset : IReportStorageRegistrySubset
    {
        public ReportStorageRegistrySubset()
        {
        }
        /// <summary>
        /// Callback invoked by the ICollection setter when non-null, and passed to ToList by the
        /// array setter.
        /// </summary>
        private global::System.Action SubsetAction;
        /// <summary>
        /// Starts null; it is the single store behind both Reports properties.
        /// </summary>
        private global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor> reports;

        /// <summary>
        /// The explicit implementation returns the stored list field, so changes made through it
        /// act on this registry's contents directly.
        /// </summary>
        global::System.Collections.Generic.ICollection<ReportDescriptor> IReportStorageRegistrySubset.Reports
        {
            get
            {
                return reports;
            }
            set
            {
                // Other ICollection implementations are refused; only
                // ObservableList<ReportDescriptor> is stored.
                can.CodeGenerationHelper.CheckValue(value, typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>));
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(value));
                if (this.SubsetAction != null)
                {
                    // Ties later list edits to the action, only when one is attached; the action
                    // then fires once for the assignment.
                    can.CodeGenerationHelper.SetActionOnModify(this.reports, SubsetAction);
                    this.SubsetAction();
                }
                can.CodeGenerationHelper.ValidateProperty(this, "Reports");
            }
        }

        public virtual ReportDescriptor[] Reports
        {
            get
            {
                // An explicit array cast is applied to the ToArray result, as in the base
                // registry.
                return ((ReportDescriptor[])(can.CodeGenerationHelper.ToArray<ReportDescriptor>(reports)));
            }
            set
            {
                // Replaces the field with a list rebuilt by ToList from the given array. Unlike
                // the ICollection setter, no direct action call or ValidateProperty call follows.
                reports = ((global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>)(can.CodeGenerationHelper.ToList<ReportDescriptor>(typeof(global::Enterprise.Configuration.Persistence.ObservableList<ReportDescriptor>), value, this.SubsetAction)));
            }
        }
    }
}
