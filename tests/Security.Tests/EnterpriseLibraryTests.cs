using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Xunit;

namespace Security.Tests
{
    public class EnterpriseLibraryTests
    {
        [Fact]
        public void LogWriter_WritesEntriesOfTheCategorySourceAndLevel_FormattedToTheFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Wired the way ConfigurableLogger wires its writer: one source per category, no
                // all-events source, empty not-processed and errors sources.
                var listener = new FlatFileTraceListener(new StreamWriter(path))
                {
                    Formatter = new TextFormatter("{timestamp} {severity} {category}: {message}")
                };
                var sources = new Dictionary<string, LogSource>
                {
                    { "Kernel", new LogSource("Kernel", new List<TraceListener> { listener }, SourceLevels.Information, true) }
                };
                var entry = new LogEntry("Scan started", "Kernel", 1, 5, TraceEventType.Warning, string.Empty, null);
                using (var writer = new LogWriter(new ILogFilter[0], sources, null, new LogSource(null), new LogSource(null), "Kernel", false, true))
                {
                    writer.Write(entry);
                    writer.Write(new LogEntry("below the source level", "Kernel", 1, 6, TraceEventType.Verbose, string.Empty, null));
                    writer.Write(new LogEntry("no source for this category", "Backup", 1, 7, TraceEventType.Error, string.Empty, null));
                }

                Assert.Equal(
                    new[] { entry.TimeStamp.ToString(CultureInfo.CurrentCulture) + " Warning Kernel: Scan started" },
                    File.ReadAllLines(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        [InlineData(30, true)]
        [InlineData(31, false)]
        public void ValidationFactory_ValidatesByThePropertyAttributes(int expirationDays, bool valid)
        {
            ValidationResults results = ValidationFactory.CreateValidator(typeof(Subset)).Validate(new Subset { ExpirationDays = expirationDays });

            Assert.Equal(valid, results.IsValid);
            if (!valid)
            {
                ValidationResult result = results.Single();
                Assert.Equal("ExpirationDays", result.Key);
                Assert.Equal("1 to 30 days", result.Message);
            }
        }

        [Fact]
        public void ValidationFactory_TakesTheAttributesOfTheInterfacesOnce()
        {
            // The generated subsets repeat their interface's attribute; a hand-written one (like
            // FileMask) has it on the interface only.
            Assert.Single(ValidationFactory.CreateValidator(typeof(Subset)).Validate(new Subset { ExpirationDays = 0 }));
            Assert.Single(ValidationFactory.CreateValidator(typeof(PlainSubset)).Validate(new PlainSubset { ExpirationDays = 0 }));
        }

        /// <summary>
        /// Attributed like the subset interfaces and the generated subsets, until those are in.
        /// </summary>
        public interface ISubset
        {
            [DaysRange]
            int ExpirationDays { get; set; }
        }

        public class Subset : ISubset
        {
            [DaysRange(Negated = false, Ruleset = "")]
            public int ExpirationDays { get; set; }
        }

        public class PlainSubset : ISubset
        {
            public int ExpirationDays { get; set; }
        }

        [AttributeUsage(AttributeTargets.Property)]
        private sealed class DaysRangeAttribute : ValueValidatorAttribute
        {
            protected override Validator DoCreateValidator(Type targetType)
            {
                return new RangeValidator<int>(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, "1 to 30 days", Negated);
            }
        }
    }
}
