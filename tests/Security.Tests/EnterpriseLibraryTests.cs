/*
 * Tests that the shared subset type manager validates settings objects: an updater task's source
 * path counts only under the user-specified policy, and a daily periodic schedule passes at 49
 * runs per period but yields one error at 50. The manager is built once for the class, after
 * invariant-culture resources are installed.
 */
using System;
using System.Globalization;
using System.Linq;
using Enterprise.Common.Localizing;
using Enterprise.Common.Scheduling;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Licensing;
using Enterprise.Configuration.Subsets.Miscellaneous;
using Enterprise.Configuration.Subsets.Scheduling;
using Enterprise.Configuration.Subsets.Updates;
using EnterpriseResources;
using Xunit;

namespace Security.Tests
{
    public class EnterpriseLibraryTests
    {
        private static readonly SubsetTypeManager TypeManager = CreateTypeManager();

        private static SubsetTypeManager CreateTypeManager()
        {
            // Validator messages come from the default resource provider.
            new ResourceProviderApplier(new EnterpriseResourcesProviderFactory().CreateResourceProvider(CultureInfo.InvariantCulture)).SetupResourceProvider();
            return new SubsetTypeManager();
        }

        [Fact]
        public void SubsetValidation_ChecksTheSourcePathOnlyWhenTheUserSpecifiesTheSource()
        {
            // Under the vendor policy the unusable path is ignored.
            var settings = new UpdaterTaskSettings { UpdateSource = UpdateSourceUsagePolicy.Vendor, UserSpecifiedSource = "nowhere" };
            Assert.True(TypeManager.Validate(settings).IsValid);

            settings.UpdateSource = UpdateSourceUsagePolicy.UserSpecified;
            // Switching the policy alone makes the same path fail, and that property is the only
            // error.
            Assert.Equal("UserSpecifiedSource", TypeManager.Validate(settings).Single().Key);

            // A UNC share path passes the check.
            settings.UserSpecifiedSource = @"\\server\updates";
            Assert.True(TypeManager.Validate(settings).IsValid);
        }

        [Fact]
        public void SubsetValidation_ChecksTheScheduleAsAWhole()
        {
            var schedule = new PeriodicalScheduleSubset { PeriodType = PeriodType.Day, TimesPerPeriod = 49 };
            Assert.True(TypeManager.Validate(schedule).IsValid);

            schedule.TimesPerPeriod = 50;
            // The error has no key, so it is reported against the schedule as a whole rather than
            // one property.
            Assert.Null(TypeManager.Validate(schedule).Single().Key);
        }
    }
}
