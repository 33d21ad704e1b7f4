namespace Enterprise.Common.Localizing {

    using System;

    public static partial class EnterpriseResourcesStringsResourceProviderHelper {

        #region Bootstrapper

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_EarlyOperatingSystem".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "EarlyOperatingSystem".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_EarlyOperatingSystem(
            this IResourceProvider resourceProvider) {

            // Because this is an extension method, a null receiver still reaches the body instead
            // of failing at the call site. This guard turns that case into an
            // ArgumentNullException naming the parameter, before the provider is touched. Every
            // accessor in this class repeats the same check in the same place.
            if (resourceProvider == null) {
                // The parameter name is a plain string literal, so nothing checks it at compile
                // time. If the parameter is renamed, this literal has to be changed by hand in
                // every accessor.
                throw new ArgumentNullException("resourceProvider");
            }
            // The key passed is the full prefixed name "Bootstrapper_EarlyOperatingSystem", not
            // the short name shown in the returns tag. A mistyped literal still compiles, and
            // shows up only when the provider is asked for it. What the provider returns for an
            // unknown key is decided by the provider, not here.
            Object obj = resourceProvider.GetResource("Bootstrapper_EarlyOperatingSystem");
            // The explicit cast has two outcomes that callers must expect. A null from the
            // provider passes through and the method returns null. Any non-string object, such as
            // a boxed int 5 stored under this key, throws InvalidCastException here rather than
            // somewhere later in the UI.
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecute0".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecute0".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecute0(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // Nothing is cached in this class. Every call asks the provider again, so the text
            // always reflects the provider's state at the moment of the call. Holding on to a
            // returned string keeps the old text.
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecute0");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteAccessDenied".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteAccessDenied".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteAccessDenied(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteAccessDenied");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteAssocIncomplete".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteAssocIncomplete".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteAssocIncomplete(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteAssocIncomplete");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteBadFormat".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteBadFormat".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteBadFormat(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteBadFormat");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteDdeBusy".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteDdeBusy".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteDdeBusy(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteDdeBusy");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteDdeFail".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteDdeFail".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteDdeFail(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteDdeFail");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteDdeTimeout".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteDdeTimeout".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteDdeTimeout(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteDdeTimeout");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteDllNotFound".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteDllNotFound".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteDllNotFound(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteDllNotFound");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteFileNotFound".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteFileNotFound".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteFileNotFound(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This key and "Bootstrapper_ShellExecutePathNotFound" are looked up separately.
            // Changing the text of one has no effect on the other.
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteFileNotFound");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteFnf".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteFnf".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteFnf(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Bootstrapper_ShellExecuteFnf" is its own key, separate from every other
            // Bootstrapper key. It is resolved on its own, with no fallback to a similar name.
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteFnf");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteNoAssoc".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteNoAssoc".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteNoAssoc(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteNoAssoc");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteNoExplanation".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteNoExplanation".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteNoExplanation(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteNoExplanation");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteOom".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteOom".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteOom(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteOom");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecutePathNotFound".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecutePathNotFound".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecutePathNotFound(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecutePathNotFound");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecutePnf".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecutePnf".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecutePnf(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Bootstrapper_ShellExecutePnf" is its own key and resolves independently. Nothing in
            // this helper maps it to, or merges it with, another Bootstrapper entry.
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecutePnf");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_ShellExecuteShare".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ShellExecuteShare".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_ShellExecuteShare(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Bootstrapper_ShellExecuteShare");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_UnknownError".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "UnknownError".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_UnknownError(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is an ordinary lookup with no default. If the key yields null, the caller gets
            // null, not some other text.
            Object obj = resourceProvider.GetResource("Bootstrapper_UnknownError");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Bootstrapper_Win32ApiErrorHeader".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Win32ApiErrorHeader".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Bootstrapper_Win32ApiErrorHeader(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The header text is returned as stored, with no formatting applied here. Any
            // composing with other text is left to the caller.
            Object obj = resourceProvider.GetResource("Bootstrapper_Win32ApiErrorHeader");
            return (string)obj;
        }

        #endregion


        #region BusyPane

        /// <summary>
        /// Gets the localized text for string resource with name "BusyPane_Header".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Header".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_BusyPane_Header(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "BusyPane_Header", "EmptyPane_Header" and "ErrorPane_Header" all share the short
            // name "Header" in their doc comments, but they are three different keys. Each pane
            // gets its own text.
            Object obj = resourceProvider.GetResource("BusyPane_Header");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "BusyPane_Stop".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Stop".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_BusyPane_Stop(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The stop label is a separate key from "Common_Cancel" and "Header_Cancel". The three
            // can hold different texts.
            Object obj = resourceProvider.GetResource("BusyPane_Stop");
            return (string)obj;
        }

        #endregion


        #region Common

        /// <summary>
        /// Gets the localized text for string resource with name "Common_AccessDenied".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "AccessDenied".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_AccessDenied(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_AccessDenied");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Account".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Account".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Account(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Account");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Activate".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Activate".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Activate(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Activate");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Add".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Add".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Add(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Add");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Administrator".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Administrator".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Administrator(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Administrator");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Apply".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Apply".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Apply(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Apply");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_B".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "B".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_B(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_B");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Back".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Back".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Back(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Back");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Browse".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Browse".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Browse(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Browse");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Bytes".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Bytes".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Bytes(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Common_Bytes", "Common_Kb", "Common_Mb", "Common_Gb" and "Common_Tb" are five
            // independent keys. This class does no size scaling and never picks a unit. Callers
            // choose which accessor to call.
            Object obj = resourceProvider.GetResource("Common_Bytes");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Cancel".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Cancel".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Cancel(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Common_Cancel" and "Header_Cancel" are distinct keys. Code that needs the header
            // variant must call GetString_Header_Cancel, not this method.
            Object obj = resourceProvider.GetResource("Common_Cancel");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_ClickForShowExceptionStackTrace".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ClickForShowExceptionStackTrace".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_ClickForShowExceptionStackTrace(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_ClickForShowExceptionStackTrace");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Close".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Close".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Close(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Close");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Colon".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Colon".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Colon(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The text is fetched like any other key. This method does no concatenation, so
            // joining it with a label happens at the call site.
            Object obj = resourceProvider.GetResource("Common_Colon");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_CommonPlural".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "CommonPlural".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_CommonPlural(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The text is returned as stored. This class does no plural selection or formatting
            // with this value.
            Object obj = resourceProvider.GetResource("Common_CommonPlural");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Confirmation".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Confirmation".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Confirmation(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Confirmation");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Common_Copy".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Copy".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Copy(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Copy");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Daily".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Daily".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Daily(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Daily");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_DataStoragePolicies".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "DataStoragePolicies".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_DataStoragePolicies(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_DataStoragePolicies");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_DatePickerWatermark".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "DatePickerWatermark".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_DatePickerWatermark(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_DatePickerWatermark");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Delete".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Delete".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Delete(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Delete");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Edit".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Edit".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Edit(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Edit");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_EditableListDuplicatesNotAdded".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "EditableListDuplicatesNotAdded".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_EditableListDuplicatesNotAdded(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This message text is returned as stored. This class neither counts nor lists
            // duplicate items.
            Object obj = resourceProvider.GetResource("Common_EditableListDuplicatesNotAdded");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_EditableListImportContentError".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "EditableListImportContentError".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_EditableListImportContentError(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is a plain lookup. Details of the import error are not appended here.
            Object obj = resourceProvider.GetResource("Common_EditableListImportContentError");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_EditAdministratorEmail".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "EditAdministratorEmail".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_EditAdministratorEmail(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_EditAdministratorEmail");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_EditEmailSendingSettings".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "EditEmailSendingSettings".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_EditEmailSendingSettings(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_EditEmailSendingSettings");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Error".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Error".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Error(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Error");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_FileDialogAllFilesFilter".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "FileDialogAllFilesFilter".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_FileDialogAllFilesFilter(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The filter text is returned exactly as stored. This method neither validates nor
            // alters it before a caller hands it to a file dialog.
            Object obj = resourceProvider.GetResource("Common_FileDialogAllFilesFilter");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Finish".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Finish".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Finish(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Finish");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Gb".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Gb".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Gb(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Gb");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_GeneralErrorMessage".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "GeneralErrorMessage".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_GeneralErrorMessage(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Common_GeneralErrorMessage" and "Common_GeneralErrorTitle" are separate keys. A
            // message box needs one call for each.
            Object obj = resourceProvider.GetResource("Common_GeneralErrorMessage");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_GeneralErrorTitle".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "GeneralErrorTitle".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_GeneralErrorTitle(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the title half of the general error pair, fetched separately from the
            // message.
            Object obj = resourceProvider.GetResource("Common_GeneralErrorTitle");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Help".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Help".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Help(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Help");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Kb".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Kb".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Kb(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Kb");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Manually".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Manually".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Manually(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Manually");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Mb".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Mb".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Mb(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Mb");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Min".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Min".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Min(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Min");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Monthly".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Monthly".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Monthly(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Monthly");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_NavigateAwayFromUnsavedPaneText".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "NavigateAwayFromUnsavedPaneText".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_NavigateAwayFromUnsavedPaneText(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This key and "Common_NavigateAwayFromUnsavedPaneWithInvalidDataText" are separate.
            // The caller decides which case applies, and this method only returns the text for the
            // first.
            Object obj = resourceProvider.GetResource("Common_NavigateAwayFromUnsavedPaneText");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_NavigateAwayFromUnsavedPaneWithInvalidDataText".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "NavigateAwayFromUnsavedPaneWithInvalidDataText".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_NavigateAwayFromUnsavedPaneWithInvalidDataText(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the variant for a pane whose data is also invalid, looked up under its own
            // full key. It does not fall back to the plain unsaved-pane text.
            Object obj = resourceProvider.GetResource("Common_NavigateAwayFromUnsavedPaneWithInvalidDataText");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Next".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Next".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Next(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Next");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_No".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "No".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_No(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_No");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_NotAValidAccountName".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "NotAValidAccountName".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_NotAValidAccountName(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Common_NotAValidAccountName", "Common_NotAValidEmail", "Common_NotAValidFileMask"
            // and "Common_NotAValidWebServiceAddress" are four separate validation texts. This
            // class performs no validation itself.
            Object obj = resourceProvider.GetResource("Common_NotAValidAccountName");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_NotAValidEmail".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "NotAValidEmail".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_NotAValidEmail(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_NotAValidEmail");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_NotAValidFileMask".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "NotAValidFileMask".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_NotAValidFileMask(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_NotAValidFileMask");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_NotAValidWebServiceAddress".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "NotAValidWebServiceAddress".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_NotAValidWebServiceAddress(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_NotAValidWebServiceAddress");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Common_NotTimeOfDay".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "NotTimeOfDay".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_NotTimeOfDay(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is only the message text. Checking whether a value is a time of day happens
            // elsewhere.
            Object obj = resourceProvider.GetResource("Common_NotTimeOfDay");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Ok".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Ok".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Ok(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Ok");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_OnlyNumericInputAllowed".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "OnlyNumericInputAllowed".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_OnlyNumericInputAllowed(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is a message lookup only. This method does not filter or check input.
            Object obj = resourceProvider.GetResource("Common_OnlyNumericInputAllowed");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Page".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Page".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Page(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This helper never chooses between "Common_Page" and "Common_Pages". Callers decide
            // which key fits the count they are displaying.
            Object obj = resourceProvider.GetResource("Common_Page");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Pages".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Pages".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Pages(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the counterpart of "Common_Page" and is kept as a separate key. Any
            // singular/plural selection happens outside this class.
            Object obj = resourceProvider.GetResource("Common_Pages");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Password".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Password".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Password(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Password");
            return (string)obj;
        }

        /// <summary>
        /// Gets the localized text for string resource with name "Common_Properties".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Properties".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Properties(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Properties");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Refresh".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Refresh".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Refresh(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Refresh");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_ReloadingData".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ReloadingData".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_ReloadingData(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_ReloadingData");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Remove".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Remove".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Remove(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Remove");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Save".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Save".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Save(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Common_Save" and "Header_Save" are distinct keys that may hold different texts.
            // Pick the accessor that matches the place the text is shown.
            Object obj = resourceProvider.GetResource("Common_Save");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_SavingResultPaneDataCaption".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "SavingResultPaneDataCaption".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_SavingResultPaneDataCaption(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_SavingResultPaneDataCaption");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Schedule".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Schedule".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Schedule(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Schedule");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_SelectedDays".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "SelectedDays".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_SelectedDays(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_SelectedDays");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Tb".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Tb".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Tb(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Tb");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Test".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Test".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Test(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Test");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_TestMessage".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "TestMessage".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_TestMessage(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_TestMessage");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_UserName".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "UserName".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_UserName(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_UserName");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_UtcInBraces".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "UtcInBraces".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_UtcInBraces(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The whole text comes from the resource, and nothing is added around it here. Any
            // surrounding text is the caller's job.
            Object obj = resourceProvider.GetResource("Common_UtcInBraces");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_ValidationError".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ValidationError".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_ValidationError(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_ValidationError");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Warning".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Warning".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Warning(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Warning");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_WordProperty".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "WordProperty".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_WordProperty(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_WordProperty");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_WordValue".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "WordValue".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_WordValue(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_WordValue");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Common_Yes".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Yes".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Common_Yes(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Common_Yes");
            return (string)obj;
        }

        #endregion


        #region Configuration

        /// <summary>
        /// Gets the localized text for string resource with name "Configuration_ConfigurationIsCorrupted".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ConfigurationIsCorrupted".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Configuration_ConfigurationIsCorrupted(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Configuration_ConfigurationIsCorrupted" is a different key from
            // "ImportExportConfiguration_ConfigurationIsInvalid" and from
            // "Error_ProductIsCorrupted". Each resolves on its own.
            Object obj = resourceProvider.GetResource("Configuration_ConfigurationIsCorrupted");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Configuration_IntRangeValidatorMessage".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "IntRangeValidatorMessage".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Configuration_IntRangeValidatorMessage(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The validator message is returned unformatted. If the stored text needs values
            // filled in, the caller must do that after this call.
            Object obj = resourceProvider.GetResource("Configuration_IntRangeValidatorMessage");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Configuration_PeriodicalScheduleValidatorMessage".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "PeriodicalScheduleValidatorMessage".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Configuration_PeriodicalScheduleValidatorMessage(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is returned unformatted, like the other validator messages in this region. This
            // class substitutes no values.
            Object obj = resourceProvider.GetResource("Configuration_PeriodicalScheduleValidatorMessage");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Configuration_RegexValidatorMessage".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "RegexValidatorMessage".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Configuration_RegexValidatorMessage(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is returned as stored. Any pattern or field name shown with it must be added by
            // the caller.
            Object obj = resourceProvider.GetResource("Configuration_RegexValidatorMessage");
            return (string)obj;
        }

        #endregion


        #region Connection

        /// <summary>
        /// Gets the localized text for string resource with name "Connection_ResultPaneName".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ResultPaneName".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Connection_ResultPaneName(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Connection_ResultPaneName");
            return (string)obj;
        }

        #endregion


        #region Emailing

        /// <summary>
        /// Gets the localized text for string resource with name "Emailing_TrySendTestEmailFailed".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "TrySendTestEmailFailed".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Emailing_TrySendTestEmailFailed(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The three Emailing keys are separate texts for the failed, running and successful
            // outcomes of a test send. This class only returns the one requested and tracks no
            // state.
            Object obj = resourceProvider.GetResource("Emailing_TrySendTestEmailFailed");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Emailing_TrySendTestEmailRunning".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "TrySendTestEmailRunning".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Emailing_TrySendTestEmailRunning(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the running-state text for the test send. Selecting it over the failed or
            // successful text is up to the caller.
            Object obj = resourceProvider.GetResource("Emailing_TrySendTestEmailRunning");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Emailing_TrySendTestEmailSuccessfully".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "TrySendTestEmailSuccessfully".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Emailing_TrySendTestEmailSuccessfully(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the successful-outcome text. It is looked up independently of the failed and
            // running keys.
            Object obj = resourceProvider.GetResource("Emailing_TrySendTestEmailSuccessfully");
            return (string)obj;
        }

        #endregion


        #region EmptyPane

        /// <summary>
        /// Gets the localized text for string resource with name "EmptyPane_Header".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Header".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_EmptyPane_Header(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "EmptyPane_Header" is a different key from the busy and error pane headers, despite
            // the shared short name in the doc comment.
            Object obj = resourceProvider.GetResource("EmptyPane_Header");
            return (string)obj;
        }

        #endregion


        #region Error_

        /// <summary>
        /// Gets the localized text for string resource with name "Error_ConnectionFailedSuggestedUserActionsMessage".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ConnectionFailedSuggestedUserActionsMessage".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Error_ConnectionFailedSuggestedUserActionsMessage(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The connection-failed and unauthorized-access suggestions are separate keys. The
            // caller picks the one matching the failure, and this method does no classification.
            Object obj = resourceProvider.GetResource("Error_ConnectionFailedSuggestedUserActionsMessage");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Error_ConnectionUnauthorizedAccessSuggestedUserActionsMessage".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ConnectionUnauthorizedAccessSuggestedUserActionsMessage".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Error_ConnectionUnauthorizedAccessSuggestedUserActionsMessage(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the unauthorized-access variant, under its own full key. It does not fall
            // back to the general connection-failed text.
            Object obj = resourceProvider.GetResource("Error_ConnectionUnauthorizedAccessSuggestedUserActionsMessage");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Error_ProductIsCorrupted".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ProductIsCorrupted".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Error_ProductIsCorrupted(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "Error_ProductIsCorrupted" and "Error_ProductShouldBeReinstalled" are independent
            // keys. Callers that show both must call both accessors.
            Object obj = resourceProvider.GetResource("Error_ProductIsCorrupted");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Error_ProductShouldBeReinstalled".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ProductShouldBeReinstalled".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Error_ProductShouldBeReinstalled(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("Error_ProductShouldBeReinstalled");
            return (string)obj;
        }

        #endregion


        #region ErrorPane

        /// <summary>
        /// Gets the localized text for string resource with name "ErrorPane_Header".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Header".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_ErrorPane_Header(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "ErrorPane_Header" is its own key, separate from "BusyPane_Header" and
            // "EmptyPane_Header".
            Object obj = resourceProvider.GetResource("ErrorPane_Header");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "ErrorPane_Reload".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Reload".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_ErrorPane_Reload(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            Object obj = resourceProvider.GetResource("ErrorPane_Reload");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "ErrorPane_Text".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Text".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_ErrorPane_Text(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // "ErrorPane_Text" is separate from "ErrorPane_Header" and from
            // "Common_GeneralErrorMessage". Each has its own resource entry.
            Object obj = resourceProvider.GetResource("ErrorPane_Text");
            return (string)obj;
        }

        #endregion


        #region Header

        /// <summary>
        /// Gets the localized text for string resource with name "Header_Cancel".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Cancel".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Header_Cancel(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the header-specific counterpart of "Common_Cancel", looked up under its own
            // key. Keep both accessors even if their texts match today.
            Object obj = resourceProvider.GetResource("Header_Cancel");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "Header_Save".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "Save".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Header_Save(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is the header-specific counterpart of "Common_Save", looked up under its own
            // key. Neither method falls back to the other.
            Object obj = resourceProvider.GetResource("Header_Save");
            return (string)obj;
        }

        #endregion


        #region ImportExportConfiguration_

        /// <summary>
        /// Gets the localized text for string resource with name "ImportExportConfiguration_ConfigurationIsInvalid".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ConfigurationIsInvalid".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_ImportExportConfiguration_ConfigurationIsInvalid(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This import/export message has its own key, separate from
            // "Configuration_ConfigurationIsCorrupted". The two texts are maintained
            // independently.
            Object obj = resourceProvider.GetResource("ImportExportConfiguration_ConfigurationIsInvalid");
            return (string)obj;
        }


        /// <summary>
        /// Gets the localized text for string resource with name "ImportExportConfiguration_ConfigurationVersionIsIncompatible".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "ConfigurationVersionIsIncompatible".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_ImportExportConfiguration_ConfigurationVersionIsIncompatible(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // This is a plain lookup. No version numbers are inserted here.
            Object obj = resourceProvider.GetResource("ImportExportConfiguration_ConfigurationVersionIsIncompatible");
            return (string)obj;
        }

        #endregion


        #region Installer_

        /// <summary>
        /// Gets the localized text for string resource with name "Installer_AccountShouldHaveControlDboSchemaPermission".
        /// </summary>
        /// <param name="resourceProvider">The resource provider.</param>
        /// <returns>
        /// The localized text for string resource with name "AccountShouldHaveControlDboSchemaPermission".
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// resourceProvider
        /// </exception>
        public static string GetString_Installer_AccountShouldHaveControlDboSchemaPermission(
            this IResourceProvider resourceProvider) {

            if (resourceProvider == null) {
                throw new ArgumentNullException("resourceProvider");
            }
            // The whole key, including the "Installer_" prefix, must match the resource name
            // exactly. The doc comment's short name is not what is passed.
            Object obj = resourceProvider.GetResource("Installer_AccountShouldHaveControlDboSchemaPermission");
            return (string)obj;
        }
        
        #endregion

    }
}
