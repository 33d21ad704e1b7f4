/*
 * Gives typed, null-checked access to localized strings held by an IResourceProvider, covering
 * report, root pane, schedule, scheduling, server and object-store text. Each extension method
 * follows the same three steps: reject a null provider, ask it for one fixed key, and cast the
 * returned object to string. The key is always the method name without its GetString_ prefix. The
 * methods share no state and need no call order, so any of them can be called alone at any time.
 */
namespace Enterprise.Common.Localizing {
    
    
    public static partial class EnterpriseResourcesStringsResourceProviderHelper {
        
        /// <summary>
        /// Serves as the model for every accessor below. It takes the provider as its only input,
        /// checks it for null, asks it for one key and casts the answer to string. The result has
        /// no other source and gets no further processing: no formatting, trimming or fallback text
        /// is applied here. To add an accessor, copy this shape, keep the guard, and set the key
        /// string to the method name without the GetString_ prefix so the pattern stays
        /// predictable.
        /// </summary>
        public static string GetString_Report_NoAvailableReports(this IResourceProvider resourceProvider) {
            // The cast to object makes this a pure reference comparison, so no == operator defined
            // on the provider's type can affect the null test.
            if ((object)resourceProvider == null) {
                // Extension methods still run when called on a null variable, so without this
                // guard a null provider would fail later as a NullReferenceException at the
                // GetResource call. This way the caller gets an ArgumentNullException whose
                // parameter name is "resourceProvider".
                throw new System.ArgumentNullException("resourceProvider");
            }
            // The result is cast, not converted. If GetResource returns null, the cast yields null
            // and the caller gets null rather than an empty string. If it returns a non-string
            // object, for example a boxed int, the cast throws InvalidCastException; ToString is
            // never called on it.
            return (string)resourceProvider.GetResource("Report_NoAvailableReports");
        }
        
        /// <summary>
        /// Report_On and Schedule_On are separate keys, so the two can hold different text even
        /// though both method names end in On.
        /// </summary>
        public static string GetString_Report_On(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_On");
        }
        
        /// <summary>
        /// Worked example of the naming rule: GetString_Report_OpeningReport drops its GetString_
        /// prefix and asks for "Report_OpeningReport". Renaming the method without keeping that
        /// match breaks the pattern maintainers rely on when searching for a key.
        /// </summary>
        public static string GetString_Report_OpeningReport(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_OpeningReport");
        }
        
        /// <summary>
        /// Returns only the stored text for "Report_Period"; this method neither computes nor
        /// checks any date range.
        /// </summary>
        public static string GetString_Report_Period(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Period");
        }
        
        public static string GetString_Report_Protection(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Protection");
        }
        
        /// <summary>
        /// Like the other Report_ accessors, the key is a fixed literal, so the same text comes
        /// back for every report the caller is working on.
        /// </summary>
        public static string GetString_Report_QuickReports(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_QuickReports");
        }
        
        /// <summary>
        /// Remove, RemoveAll and RemoveReport ask for three separate keys. Replacing one accessor
        /// with another changes which stored text appears, even if the current values happen to
        /// match.
        /// </summary>
        public static string GetString_Report_Remove(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Remove");
        }
        
        /// <summary>
        /// Asks for "Report_RemoveAll"; the method removes nothing itself and only returns text.
        /// </summary>
        public static string GetString_Report_RemoveAll(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_RemoveAll");
        }
        
        public static string GetString_Report_RemoveReport(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_RemoveReport");
        }
        
        /// <summary>
        /// The repeated word belongs to the key, so the lookup is for "Report_Report", not "Report"
        /// and not "Report_ReportName".
        /// </summary>
        public static string GetString_Report_Report(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Report");
        }
        
        /// <summary>
        /// ReportCreated and ReportName (next) are separate keys despite the shared ReportXxx stem;
        /// each accessor passes its own full literal.
        /// </summary>
        public static string GetString_Report_ReportCreated(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_ReportCreated");
        }
        
        public static string GetString_Report_ReportName(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_ReportName");
        }
        
        /// <summary>
        /// Report_Save and Report_SavingReports are separate keys, so the text for a save action
        /// and the text for the saving state can be localized on their own.
        /// </summary>
        public static string GetString_Report_Save(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Save");
        }
        
        public static string GetString_Report_SavingReports(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_SavingReports");
        }
        
        /// <summary>
        /// Report_Schedule is its own key and is unrelated to the Schedule_ family further down;
        /// the prefix is part of the literal, so it cannot be shortened to reach the other family.
        /// </summary>
        public static string GetString_Report_Schedule(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Schedule");
        }
        
        /// <summary>
        /// SendEachReportByEmail and SendReportByEmail (next) differ only by the word Each, yet
        /// they ask for separate keys, so the singular and per-report texts can vary on their own.
        /// </summary>
        public static string GetString_Report_SendEachReportByEmail(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_SendEachReportByEmail");
        }
        
        public static string GetString_Report_SendReportByEmail(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_SendReportByEmail");
        }
        
        public static string GetString_Report_Show(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Show");
        }
        
        public static string GetString_Report_Standard(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Standard");
        }
        
        public static string GetString_Report_StartingFrom(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_StartingFrom");
        }
        
        /// <summary>
        /// Asks for "Report_StartTimeInvalid" and returns it as is. No start time is checked here;
        /// the caller decides when to show it.
        /// </summary>
        public static string GetString_Report_StartTimeInvalid(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_StartTimeInvalid");
        }
        
        /// <summary>
        /// The returned string is display text from the provider, not a path. Nothing here resolves
        /// or creates a folder.
        /// </summary>
        public static string GetString_Report_StorageFolder(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_StorageFolder");
        }
        
        public static string GetString_Report_Type(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_Type");
        }
        
        /// <summary>
        /// Returns the stored string only; no email address is read or checked by this method.
        /// </summary>
        public static string GetString_Report_TypeEmailHere(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_TypeEmailHere");
        }
        
        /// <summary>
        /// Asks for "Report_UseSchedule". Whether a schedule is actually used is not decided here;
        /// this accessor returns text and nothing more.
        /// </summary>
        public static string GetString_Report_UseSchedule(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_UseSchedule");
        }
        
        /// <summary>
        /// Report_View, Report_ViewReport and Report_ViewReportCaption are three separate keys.
        /// Picking the wrong accessor shows different stored text with no error, because every key
        /// is a valid literal.
        /// </summary>
        public static string GetString_Report_View(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_View");
        }
        
        public static string GetString_Report_ViewReport(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_ViewReport");
        }
        
        /// <summary>
        /// Ends the Report_ group. The Caption suffix is part of the key, so this asks for
        /// "Report_ViewReportCaption" rather than "Report_ViewReport".
        /// </summary>
        public static string GetString_Report_ViewReportCaption(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Report_ViewReportCaption");
        }
        
        /// <summary>
        /// Starts the RootPane_ keys. For example, GetString_RootPane_AddServer asks the provider
        /// for "RootPane_AddServer", following the same prefix-stripping rule as the Report_
        /// accessors.
        /// </summary>
        public static string GetString_RootPane_AddServer(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_AddServer");
        }
        
        /// <summary>
        /// AddServer and AddServerDescription are paired as separate keys, so a short text and its
        /// longer description can change independently.
        /// </summary>
        public static string GetString_RootPane_AddServerDescription(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_AddServerDescription");
        }
        
        /// <summary>
        /// AnotherComputer and LocalComputer (further down) are separate keys; neither accessor
        /// looks at the machine it runs on.
        /// </summary>
        public static string GetString_RootPane_AnotherComputer(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_AnotherComputer");
        }
        
        public static string GetString_RootPane_Browse(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_Browse");
        }
        
        /// <summary>
        /// Asks for "RootPane_ConnectedServers"; no server list is read here, only the stored
        /// string is returned.
        /// </summary>
        public static string GetString_RootPane_ConnectedServers(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_ConnectedServers");
        }
        
        /// <summary>
        /// Returns the stored text unchanged. If that text holds placeholders, this method does not
        /// fill them; any substitution is up to the caller.
        /// </summary>
        public static string GetString_RootPane_ConnectingTo(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_ConnectingTo");
        }
        
        public static string GetString_RootPane_ControlCenter(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_ControlCenter");
        }
        
        /// <summary>
        /// DisableDiagnostics and EnableDiagnostics (next) are two separate keys. Calling either
        /// one changes no setting; each only returns text.
        /// </summary>
        public static string GetString_RootPane_DisableDiagnostics(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_DisableDiagnostics");
        }
        
        public static string GetString_RootPane_EnableDiagnostics(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_EnableDiagnostics");
        }
        
        /// <summary>
        /// ErrorConnectingTo and ErrorConnectingToDescription (next) are looked up separately. A
        /// missing value for one does not affect the other, because each call makes its own
        /// GetResource request.
        /// </summary>
        public static string GetString_RootPane_ErrorConnectingTo(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_ErrorConnectingTo");
        }
        
        public static string GetString_RootPane_ErrorConnectingToDescription(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_ErrorConnectingToDescription");
        }
        
        public static string GetString_RootPane_LocalComputer(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_LocalComputer");
        }
        
        /// <summary>
        /// RootPane_Remove is separate from Report_Remove and Server_LicenseRemove; the section
        /// prefix in the literal keeps these apart even though the last word matches.
        /// </summary>
        public static string GetString_RootPane_Remove(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_Remove");
        }
        
        /// <summary>
        /// Asks for "RootPane_RemoveServerDescription"; nothing is removed by this accessor.
        /// </summary>
        public static string GetString_RootPane_RemoveServerDescription(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_RemoveServerDescription");
        }
        
        public static string GetString_RootPane_SelectServer(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_SelectServer");
        }
        
        /// <summary>
        /// ServerOnHost and ServerOnHostDetailed (next) are separate keys, so a short and a
        /// detailed text can be localized independently. Neither method adds host or server values
        /// to the string.
        /// </summary>
        public static string GetString_RootPane_ServerOnHost(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_ServerOnHost");
        }
        
        public static string GetString_RootPane_ServerOnHostDetailed(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_ServerOnHostDetailed");
        }
        
        /// <summary>
        /// RootPane_Version and Server_GeneralVersion are separate keys. This returns the stored
        /// string only and reads no version number from the program.
        /// </summary>
        public static string GetString_RootPane_Version(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("RootPane_Version");
        }
        
        /// <summary>
        /// Starts the Schedule_ keys. This family is separate from the Scheduling_ keys that
        /// follow: "Schedule_At" and any "Scheduling_…" key are unrelated literals, and no accessor
        /// maps one prefix onto the other.
        /// </summary>
        public static string GetString_Schedule_At(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Schedule_At");
        }
        
        /// <summary>
        /// Returns "Schedule_DayOfMonthAt" as stored; no day or time is put into the text here.
        /// </summary>
        public static string GetString_Schedule_DayOfMonthAt(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Schedule_DayOfMonthAt");
        }
        
        /// <summary>
        /// Like the other Schedule_ accessors, this only reads text; it builds no schedule and
        /// checks no time.
        /// </summary>
        public static string GetString_Schedule_EveryDayAt(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Schedule_EveryDayAt");
        }
        
        public static string GetString_Schedule_On(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Schedule_On");
        }
        
        /// <summary>
        /// Starts the Scheduling_ keys. The three start-reason texts (Manual, Scheduled and
        /// Unknown) each have their own accessor and key, so the caller picks which one to show.
        /// </summary>
        public static string GetString_Scheduling_ManualTaskStartReason(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_ManualTaskStartReason");
        }
        
        /// <summary>
        /// Asks for "Scheduling_Once"; this method does not run or plan anything.
        /// </summary>
        public static string GetString_Scheduling_Once(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_Once");
        }
        
        public static string GetString_Scheduling_ScheduledTaskStartReason(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_ScheduledTaskStartReason");
        }
        
        /// <summary>
        /// TaskAborting, TaskPending, TaskStarted and TaskStopped are four separate keys. The
        /// accessors report no task state of their own; the caller decides which text fits.
        /// </summary>
        public static string GetString_Scheduling_TaskAborting(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_TaskAborting");
        }
        
        public static string GetString_Scheduling_TaskPending(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_TaskPending");
        }
        
        public static string GetString_Scheduling_TaskStarted(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_TaskStarted");
        }
        
        public static string GetString_Scheduling_TaskStopped(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_TaskStopped");
        }
        
        /// <summary>
        /// Asks for "Scheduling_UnknownTaskStartReason". The choice of this text over the Manual or
        /// Scheduled versions is made by the caller.
        /// </summary>
        public static string GetString_Scheduling_UnknownTaskStartReason(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Scheduling_UnknownTaskStartReason");
        }
        
        /// <summary>
        /// Starts the Server_ keys. ConnectionEstablished and ConnectionLost (next) only return
        /// text; neither method checks a connection.
        /// </summary>
        public static string GetString_Server_ConnectionEstablished(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_ConnectionEstablished");
        }
        
        public static string GetString_Server_ConnectionLost(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_ConnectionLost");
        }
        
        /// <summary>
        /// Returns the stored text for "Server_DeletionConfirmation" only. Nothing is deleted or
        /// confirmed by this method.
        /// </summary>
        public static string GetString_Server_DeletionConfirmation(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_DeletionConfirmation");
        }
        
        /// <summary>
        /// The Server_General… accessors each ask for their own literal, such as
        /// "Server_GeneralComponents", so the whole group shares no lookup and a missing key
        /// affects only its own accessor.
        /// </summary>
        public static string GetString_Server_GeneralComponents(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralComponents");
        }
        
        public static string GetString_Server_GeneralDataFolder(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralDataFolder");
        }
        
        public static string GetString_Server_GeneralFolders(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralFolders");
        }
        
        /// <summary>
        /// The key literal is spelled exactly as the method name, "Server_GeneralFuctionality", so
        /// the resource store must carry that exact spelling for the lookup to match. Renaming only
        /// the method or only the literal would break the name-to-key match.
        /// </summary>
        public static string GetString_Server_GeneralFuctionality(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralFuctionality");
        }
        
        public static string GetString_Server_GeneralHeader(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralHeader");
        }
        
        public static string GetString_Server_GeneralInfo(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralInfo");
        }
        
        public static string GetString_Server_GeneralLicense(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralLicense");
        }
        
        public static string GetString_Server_GeneralProductFolder(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralProductFolder");
        }
        
        /// <summary>
        /// Returns the stored text for "Server_GeneralServerName"; no real server name is read by
        /// this method.
        /// </summary>
        public static string GetString_Server_GeneralServerName(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralServerName");
        }
        
        public static string GetString_Server_GeneralStatus(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralStatus");
        }
        
        public static string GetString_Server_GeneralVersion(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_GeneralVersion");
        }
        
        /// <summary>
        /// Asks for "Server_InvalidHostName" and returns it as is. No host name is checked here.
        /// </summary>
        public static string GetString_Server_InvalidHostName(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_InvalidHostName");
        }
        
        /// <summary>
        /// Starts the Server_License… keys. Each one, from LicenseBackupAdd to LicenseStatus, is a
        /// separate literal, and none of them reads licence data; they return text only.
        /// </summary>
        public static string GetString_Server_LicenseBackupAdd(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseBackupAdd");
        }
        
        public static string GetString_Server_LicenseBackupComment(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseBackupComment");
        }
        
        public static string GetString_Server_LicenseBackupKeyInfo(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseBackupKeyInfo");
        }
        
        public static string GetString_Server_LicenseCount(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseCount");
        }
        
        /// <summary>
        /// As with GeneralFuctionality, the literal "Server_LicenseCurentUpdate" matches its method
        /// name letter for letter, so the stored key must use the same spelling.
        /// </summary>
        public static string GetString_Server_LicenseCurentUpdate(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseCurentUpdate");
        }
        
        /// <summary>
        /// LicenseCurrentKeyInfo and LicenseBackupKeyInfo are separate keys, so text for the
        /// current key and the backup key can be localized independently.
        /// </summary>
        public static string GetString_Server_LicenseCurrentKeyInfo(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseCurrentKeyInfo");
        }
        
        public static string GetString_Server_LicenseCurrentOwner(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseCurrentOwner");
        }
        
        public static string GetString_Server_LicenseCurrentStatus(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseCurrentStatus");
        }
        
        public static string GetString_Server_LicenseCurrentType(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseCurrentType");
        }
        
        /// <summary>
        /// Returns the stored text for "Server_LicenseExpiration"; no expiry date is computed or
        /// added.
        /// </summary>
        public static string GetString_Server_LicenseExpiration(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseExpiration");
        }
        
        public static string GetString_Server_LicenseHeader(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseHeader");
        }
        
        public static string GetString_Server_LicenseNotify(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseNotify");
        }
        
        public static string GetString_Server_LicenseRemove(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseRemove");
        }
        
        public static string GetString_Server_LicenseRenew(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseRenew");
        }
        
        /// <summary>
        /// Returns the stored text for "Server_LicenseSerial" only; no serial value is read or
        /// shown by this method.
        /// </summary>
        public static string GetString_Server_LicenseSerial(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseSerial");
        }
        
        public static string GetString_Server_LicenseStatus(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LicenseStatus");
        }
        
        /// <summary>
        /// Starts the Server_Log… keys. LogCustom, LogDaily, LogWeekly and LogMonthly are four
        /// separate literals, and none of these methods sets how logs are kept.
        /// </summary>
        public static string GetString_Server_LogCustom(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogCustom");
        }
        
        public static string GetString_Server_LogDaily(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogDaily");
        }
        
        public static string GetString_Server_LogFolder(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogFolder");
        }
        
        public static string GetString_Server_LogHeader(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogHeader");
        }
        
        /// <summary>
        /// LogLevel and LogMinimum (further down) are separate keys; neither accessor reads or
        /// changes a log level.
        /// </summary>
        public static string GetString_Server_LogLevel(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogLevel");
        }
        
        public static string GetString_Server_LogMinimum(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogMinimum");
        }
        
        public static string GetString_Server_LogMonthly(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogMonthly");
        }
        
        public static string GetString_Server_LogNewSchedule(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogNewSchedule");
        }
        
        /// <summary>
        /// Server_LogSettings and Server_LogSettings_SendErrorMessages are different literals even
        /// though one starts with the other, so each accessor gets only the value for its own full
        /// key.
        /// </summary>
        public static string GetString_Server_LogSettings(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogSettings");
        }
        
        /// <summary>
        /// This accessor and the next one ask for two different keys that differ only by a trailing
        /// 1: "Server_LogSettings_SendErrorMessages" and "Server_LogSettings_SendErrorMessages1".
        /// Changing which one a caller uses changes which stored text appears.
        /// </summary>
        public static string GetString_Server_LogSettings_SendErrorMessages(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogSettings_SendErrorMessages");
        }
        
        public static string GetString_Server_LogSettings_SendErrorMessages1(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogSettings_SendErrorMessages1");
        }
        
        /// <summary>
        /// The result is text, not a number. Any size figure in it is not parsed here, and a caller
        /// that needs a value must get it elsewhere.
        /// </summary>
        public static string GetString_Server_LogSizeMb(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogSizeMb");
        }
        
        /// <summary>
        /// Asks for "Server_LogSizeReaches"; no size is compared or checked by this accessor.
        /// </summary>
        public static string GetString_Server_LogSizeReaches(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogSizeReaches");
        }
        
        public static string GetString_Server_LogWeekly(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_LogWeekly");
        }
        
        /// <summary>
        /// Server_MaximumFileSize sits outside the Log prefix and is a separate key from
        /// Server_LogSizeMb, so each is localized independently.
        /// </summary>
        public static string GetString_Server_MaximumFileSize(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_MaximumFileSize");
        }
        
        /// <summary>
        /// Starts the Server_Notification… keys. Each accessor returns one stored string, and none
        /// of them sends a notification or reads account settings.
        /// </summary>
        public static string GetString_Server_NotificationAccount(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_NotificationAccount");
        }
        
        public static string GetString_Server_NotificationAddress(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_NotificationAddress");
        }
        
        public static string GetString_Server_NotificationComment(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_NotificationComment");
        }
        
        public static string GetString_Server_NotificationHeader(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_NotificationHeader");
        }
        
        public static string GetString_Server_NotificationInfo(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_NotificationInfo");
        }
        
        /// <summary>
        /// Returns whatever string the provider holds under "Server_NotificationPassword". This
        /// method reads no credential and stores nothing.
        /// </summary>
        public static string GetString_Server_NotificationPassword(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_NotificationPassword");
        }
        
        /// <summary>
        /// Returns the stored text for "Server_NotificationUrl" unchanged; it does not check or
        /// build any URL.
        /// </summary>
        public static string GetString_Server_NotificationUrl(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Server_NotificationUrl");
        }
        
        /// <summary>
        /// Starts the Service_ObjectStore_ keys. The two-segment prefix is still part of one flat
        /// literal, "Service_ObjectStore_FileAccessError", passed whole to GetResource.
        /// </summary>
        public static string GetString_Service_ObjectStore_FileAccessError(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Service_ObjectStore_FileAccessError");
        }
        
        /// <summary>
        /// Returns the stored text for "Service_ObjectStore_FileNotFound"; no file is looked up by
        /// this method.
        /// </summary>
        public static string GetString_Service_ObjectStore_FileNotFound(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Service_ObjectStore_FileNotFound");
        }
        
        /// <summary>
        /// Last accessor in this group. Like every other accessor here, it throws
        /// ArgumentNullException for a null provider, returns null when the provider gives null,
        /// and throws InvalidCastException if the stored value is not a string.
        /// </summary>
        public static string GetString_Service_ObjectStore_FileStoreInitFailed(this IResourceProvider resourceProvider) {
            if ((object)resourceProvider == null) {
                throw new System.ArgumentNullException("resourceProvider");
            }
            return (string)resourceProvider.GetResource("Service_ObjectStore_FileStoreInitFailed");
        }
    }
}
