/*
 * A collection of file descriptors, first filled from the files in a folder that match a wildcard,
 * that raises ItemAdded, ItemRemoved or ItemChanged as entries are inserted, removed or replaced.
 * The archiver and cleaner react to these events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Collections.ObjectModel;
using Enterprise.Common;
using Enterprise.Common.Utilities;

namespace Enterprise.Logging.TraceListeners {
	internal sealed class FileList : Collection<FileDescriptor>, IListWithEvents<FileDescriptor> {
		/// <summary>
		/// Each event starts with a no-op handler, so the On methods can invoke it without a null
		/// check.
		/// </summary>
		public event EventHandler<DataEventArgs<FileDescriptor>> ItemAdded = Actions.DoNothing;
		public event EventHandler<DataEventArgs<FileDescriptor>> ItemRemoved = Actions.DoNothing;
		public event EventHandler ItemChanged = Actions.DoNothing;

		public FileList(string matchPattern, string path) {
			AdvancedGuard.CheckValuesNotNull(new {matchPattern, path});
			
			string[] files = Directory.GetFiles(path, matchPattern);
			foreach(string filename in files) {
				FileDescriptor descriptor;
				try {
					descriptor = new FileDescriptor(filename);
				} catch(Exception) {
					continue;
				}
				Add(descriptor);
			}
		}

		public void RaiseItemChanged() {
			OnItemChanged();
		}

		private void OnItemAdded(DataEventArgs<FileDescriptor> args) {
			ItemAdded(this, args);
		}

		private void OnItemRemoved(DataEventArgs<FileDescriptor> args) {
			ItemRemoved(this, args);
		}

		private void OnItemChanged() {
			ItemChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Inserts happen under the collection's SyncRoot lock, and handlers run only after the
		/// lock is released; the constructor's Add calls also pass through here.
		/// </summary>
		protected override void InsertItem(int index, FileDescriptor item) {
			lock (((ICollection)this).SyncRoot) {
				base.InsertItem(index, item);
			}

			OnItemAdded(new DataEventArgs<FileDescriptor>(item));
		}

		protected override void RemoveItem(int index) {
			FileDescriptor toRemove;
			lock (((ICollection)this).SyncRoot) {
				toRemove = this[index];
				base.RemoveItem(index);
			}

			OnItemRemoved(new DataEventArgs<FileDescriptor>(toRemove));
		}

		/// <summary>
		/// Replacing an entry takes no lock and raises only ItemChanged, not ItemRemoved or
		/// ItemAdded.
		/// </summary>
		protected override void SetItem(int index, FileDescriptor item) {
			base.SetItem(index, item);

			OnItemChanged();
		}
	}
}
