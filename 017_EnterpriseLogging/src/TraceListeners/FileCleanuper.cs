/*
 * Keeps a shared list of log files within a file-count limit and a total-size limit by deleting
 * the oldest files. The check runs whenever an item is added to the list and whenever Update is
 * called. A limit of zero or less turns that check off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Enterprise.Common;

namespace Enterprise.Logging.TraceListeners {
	internal sealed class FileCleanuper {
		private readonly IListWithEvents<FileDescriptor> _list;

		public int FileCountLimit { get; set; }
		public int FileSizeLimitInMb { get; set; }

		public FileCleanuper(IListWithEvents<FileDescriptor> list) {
			Guard.CheckNotNull(list, "list");
			_list = list;

			_list.ItemAdded += (sender, args) => PerformCheck();
		}

		public void Update() {
			PerformCheck();
		}

		private void PerformCheck() {
			try {
				FileDescriptor[] antiRecursiveSet;
				// A fresh snapshot is taken on every pass, so each deletion is counted before the
				// limits are tested again; with a count limit of 5 and 7 files, the loop deletes
				// the two oldest and then stops.
				while (ShouldDeleteFile(antiRecursiveSet = _list.ToArray())) {
					FileDescriptor toDelete = antiRecursiveSet.OrderBy(descriptor => descriptor.CreationTime).FirstOrDefault();
					if(toDelete == null) {
						return;
					}

					DeleteOne(toDelete);
				}
			} catch (IOException) {
			} catch(UnauthorizedAccessException) {
				// suppress any IO errors here, since logging should not break the application
			}
		}

		private void DeleteOne(FileDescriptor toDelete) {
			File.Delete(toDelete.FileFullName);
			_list.Remove(toDelete);
		}

		private bool ShouldDeleteFile(ICollection<FileDescriptor> list) {
			AdvancedGuard.CheckValuesNotNull(new {list});

			// check if file count exceeds limit
			if(FileCountLimit > 0 && list.Count > FileCountLimit) {
				return true;
			}
			if(FileSizeLimitInMb <= 0) {
				return false;
			}

			// check if total file size limit is reached
			long size = list.Aggregate(0L, (sum, descriptor) => sum + descriptor.Size);
			// The 1024L factors make the product a long, so a limit of 10 becomes 10485760 bytes
			// without int overflow; the total must strictly exceed it.
			return FileSizeLimitInMb * 1024L * 1024L < size;
		}
	}
}
