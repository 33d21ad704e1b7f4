using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;

namespace Enterprise.Logging.TraceListeners {
	// every archived file has '.zip' extenstion added at the end. For example "app.log" will be archived as "app.log.zip"

	internal sealed class FileArchiver {
		/// <summary>
		/// Compression is refused at this size or above, so the ZIP format's 4 GB limit is never
		/// reached.
		/// </summary>
		private const long MaxFileSize = 4294967296L; // 4GB in bytes		
		private readonly IListWithEvents<FileDescriptor> _watchList;
		private readonly IJobExecuter _executer;

		public FileArchiver(IListWithEvents<FileDescriptor> watchList, IJobExecuter executer) {
			Guard.CheckNotNull(watchList, "watchList");
			Guard.CheckNotNull(executer, "executer");

			_executer = executer;
			
			_watchList = watchList;
			// A newly added file is queued for archiving at once; Update rescans the whole list.
			_watchList.ItemAdded += (sender, descriptor) => TryArchive(new[] { descriptor.Data });
		}

		public void Update() {
			TryArchive(_watchList);
		}

		private void TryArchive(IEnumerable<FileDescriptor> filenames) {
			// The list is copied first because archive jobs change it while it is being iterated.
			// Files already ending in ".zip" are skipped, compared without regard to case.
			IEnumerable<FileDescriptor> toArchive = filenames.ToArray()
															 .Where(descriptor => string.Compare(Path.GetExtension(descriptor.FileFullName), ".zip", StringComparison.OrdinalIgnoreCase) != 0);

			foreach(FileDescriptor toArchive_loopVariable in toArchive) {
				// A fresh local per pass, so each queued job captures its own descriptor rather
				// than a shared loop variable.
				FileDescriptor descriptor = toArchive_loopVariable;
				_executer.Add(() => ArchiveCallback(descriptor));
			}
		}

		private void ArchiveCallback(FileDescriptor fileDescriptor) {
			AdvancedGuard.CheckValuesNotNull(new {fileDescriptor});

			// Throws on the executer's thread, and the original file stays in the list.
			if(fileDescriptor.Size >= MaxFileSize) {
				throw new InvalidDataException("Can not compress more than 4GB of data");
			}
			string archivedFilename = fileDescriptor.FileFullName + ".zip";

			Archive(fileDescriptor.FileFullName, archivedFilename);
			//File archive takes some time. Some timestamps can be lost. Set it to the desired.
			try {
				// The extra second keeps the archive's creation time after the original's, so
				// time-based rolling and oldest-first cleanup keep the same order.
				File.SetCreationTime(archivedFilename, fileDescriptor.CreationTime.AddSeconds(1 /* prevent invalid roll date value */));
				//Archive complete, remove original file.
				File.Delete(fileDescriptor.FileFullName);
			} catch(Exception) {
				//If anything occured, we need to keep the new file in the list only.
				_watchList.Add(new FileDescriptor(archivedFilename));
				// The archive exists now, so it is added to the list before the error goes on; the
				// original's entry stays as well.
				throw;
			}
			// prevent error when trying to archive in other attempts
			FileDescriptor newDescriptor = new FileDescriptor(archivedFilename);
			// Swapping the entries stops a later Update from queueing the deleted original again.
			// Adding the ".zip" entry fires ItemAdded, but TryArchive skips it.
			_watchList.Remove(fileDescriptor);
			_watchList.Add(newDescriptor);
		}

		private static void Archive(string fileName, string outputFilename) {
			// Compressing into a temp file first means a failed compression never leaves a partial
			// archive under the final name.
			using(TempFileHolder temp = new TempFileHolder()) {
				// zip original file to temp file, because it may fail
				ZipArchiveHelper.Compress(fileName, temp.Filename, DeflateOption.Normal);
				//Ok, new archived file created. We don't want it to mix with old one.
				File.Delete(outputFilename);
				//Make archived file with the valid name.	
				File.Move(temp.Filename, outputFilename);
			}
		}
	}
}
