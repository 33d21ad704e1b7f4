/*
 * Holds the state of a backup pane: four values fixed at construction and four replaceable
 * collaborators, each with its own change event. Setting a collaborator rejects null and does
 * nothing when the same reference is assigned again. Otherwise it stores the new value and raises
 * the matching event, so subscribers react only to real replacements. BackupReader and
 * FilterEditingContext start as placeholder objects and never read as null. MainSubset and
 * FiltersSubset read null until they are first assigned, so handlers attached beforehand see that
 * first assignment too.
 */
using System;
using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Configuration;
using Enterprise.Configuration.Subsets.Ui.Mmc.Backup.Model;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public class BackupPaneModel
	{
		public BackupPaneModel(
			IDictionary<ColumnDataType, SupportedValueType> dataTypeToSupportedTypeMap,
			FilteringConditionRepository supportedConditions,
			IObjectCreator objectFactory,
			string serverName)
		{
			// The anonymous object's property names double as the parameter names reported by the
			// guard; serverName is checked separately because it must also be non-empty.
			AdvancedGuard.CheckValuesNotNull(new { dataTypeToSupportedTypeMap, supportedConditions, objectFactory });
			Guard.CheckNotEmpty(serverName, "serverName");
			DataTypeToSupportedTypeMap = dataTypeToSupportedTypeMap;
			SupportedConditions = supportedConditions;
			ObjectFactory = objectFactory;
			ServerName = serverName;
		}

		public IBackupReader BackupReader
		{
			get { return _backupReader; }
			set
			{
				Guard.CheckNotNull(value, "BackupPaneModel.BackupReader = null is illegal!");
				// The comparison is by reference, so assigning the same instance again raises no
				// event, while an equal but distinct object does raise it.
				if (value == _backupReader)
				{
					return;
				}
				_backupReader = value;
				_backupReader_changed();
			}
		}

		public IFilterEditingContext FilterEditingContext
		{
			get { return _filterEditingContext; }
			set
			{
				Guard.CheckNotNull(value, "BackupPaneModel.FilterEditingContext = null is illegal!");
				if (value == _filterEditingContext)
				{
					return;
				}
				_filterEditingContext = value;
				_filterEditingContext_changed();
			}
		}

		public IBackupViewAspectSubset MainSubset
		{
			get { return _mainSubset; }
			set
			{
				Guard.CheckNotNull(value, "BackupPaneModel.PersistableSubset = null is illegal!");
				if (value == _mainSubset)
				{
					return;
				}
				_mainSubset = value;
				_mainSubset_changed();
			}
		}

		public IUserFiltersListsForAllServers FiltersSubset
		{
			get { return _filtersSubset; }
			set
			{
				Guard.CheckNotNull(value, "BackupPaneModel.FiltersSubset = null is illegal.");
				if (value == _filtersSubset)
				{
					return;
				}
				_filtersSubset = value;
				_filtersSubset_changed();
			}
		}

		public IDictionary<ColumnDataType, SupportedValueType> DataTypeToSupportedTypeMap { get; private set; }
		public FilteringConditionRepository SupportedConditions { get; private set; }
		public IObjectCreator ObjectFactory { get; private set; }
		public string ServerName { get; private set; }

		/// <summary>
		/// Each event's add and remove accessors forward to a private delegate field, which lets
		/// the setters invoke that field directly.
		/// </summary>
		public event Action BackupReaderChanged
		{
			add { _backupReader_changed += value; }
			remove { _backupReader_changed -= value; }
		}

		public event Action FilterEditingContextChanged
		{
			add { _filterEditingContext_changed += value; }
			remove { _filterEditingContext_changed -= value; }
		}

		public event Action MainSubsetChanged
		{
			add { _mainSubset_changed += value; }
			remove { _mainSubset_changed -= value; }
		}

		public event Action FiltersSubsetChanged
		{
			add { _filtersSubset_changed += value; }
			remove { _filtersSubset_changed -= value; }
		}

		/// <summary>
		/// Each delegate starts as an empty lambda, so the setters can invoke it without a null
		/// check even when no one has subscribed.
		/// </summary>
		private Action _backupReader_changed = () => {};
		private Action _filterEditingContext_changed = () => {};
		private Action _mainSubset_changed = () => {};
		private Action _filtersSubset_changed = () => {};

		/// <summary>
		/// This stays null until first assigned, unlike the reader and editing context below.
		/// </summary>
		private IBackupViewAspectSubset _mainSubset;
		/// <summary>
		/// A placeholder reader, so BackupReader is usable before the real reader is assigned.
		/// </summary>
		private IBackupReader _backupReader = new NullBackupReader();
		private IFilterEditingContext _filterEditingContext = new NullFilterEditingContext();
		private IUserFiltersListsForAllServers _filtersSubset;
	}
}
