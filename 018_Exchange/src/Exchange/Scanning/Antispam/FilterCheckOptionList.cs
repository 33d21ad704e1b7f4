/*
 * Builds a read-only list of engine filter checks by validating requested filter options against
 * the options the database reports. Each requested name is looked up by key among the database
 * options. Unknown names are skipped, and out-of-range values are replaced by the database
 * default. When ignoreWrongOption is false, either case throws instead. The output keeps the input
 * order and stores the database option id with the final value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Enterprise.Common;
using Exchange.Scanning.Antispam.Interfaces;
using Scanning.Antispam.Engine;

namespace Exchange.Scanning.Antispam
{
    internal class FilterCheckOptionList : ReadOnlyCollection<FilterCheckOption>
    {
        /// <summary>
        /// This overload is the lenient one: it passes ignoreWrongOption as true.
        /// </summary>
        public FilterCheckOptionList(IBlackWhiteListsConfigurationAwareKasDatabase dataBase,
            IEnumerable<FilterOption> filterOptions) : this(dataBase, filterOptions, true)
        {
        }

        public FilterCheckOptionList(IBlackWhiteListsConfigurationAwareKasDatabase dataBase,
            IEnumerable<FilterOption> filterOptions, bool ignoreWrongOption) : base(Convert(dataBase, filterOptions, ignoreWrongOption))
        {
        }

        private static IList<FilterCheckOption> Convert(IBlackWhiteListsConfigurationAwareKasDatabase dataBase, IEnumerable<FilterOption> filterOptions, bool ignoreWrongOption)
        {
            Guard.CheckNotNull(dataBase, "dataBase");
            Guard.CheckNotNull(filterOptions, "filterOptions");

            var dataBaseOptions = new Dictionary<string, DataBaseFilterOption>();
            var result = new List<FilterCheckOption>();

            foreach (var dbOption in dataBase.DataBaseGetFilterOptions())
            {
                // Indexer assignment, unlike Add, does not throw on a repeated key; the last
                // option with a given key wins.
                dataBaseOptions[dbOption.Key] = dbOption;
            }

            foreach (var fo in filterOptions)
            {
                if (!dataBaseOptions.ContainsKey(fo.Name))
                {
                    if (!ignoreWrongOption)
                    {
                        throw new ArgumentOutOfRangeException(fo.Name);
                    }

                    continue;
                }

                int value = fo.Value;
                var dbOption = dataBaseOptions[fo.Name];
                // The bounds are inclusive. Example: with minimum 0, maximum 10 and value 15,
                // lenient mode uses the default value, while strict mode throws with "Name: x;
                // Value: 15".
                if ((value < dbOption.MinimumIntValue) || (value > dbOption.MaximumIntValue))
                {
                    if (!ignoreWrongOption)
                    {
                        throw new ArgumentOutOfRangeException(string.Format("Name: {0}; Value: {1}", fo.Name, fo.Value));
                    }

                    value = dbOption.DefaultIntValue;
                }

                // A name requested twice produces two entries, because the input is not
                // deduplicated.
                result.Add(new FilterCheckOption(dbOption.Id, value));
            }

            return result;
        }
    }
}
