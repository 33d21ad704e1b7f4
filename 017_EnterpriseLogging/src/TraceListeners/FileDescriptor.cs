using System;
using System.IO;

namespace Enterprise.Logging.TraceListeners {
	/// <summary>
	/// Size and CreationTime come from the set values when present, otherwise they are read from
	/// disk on every access.
	/// </summary>
	internal sealed class FileDescriptor {
		private string _fullName;
		private long? _size;
		private DateTime? _creationTime;
		private readonly FileInfo _fileInfo;

		public string FileFullName {
			get {
				// A descriptor made with the parameterless constructor has no FileInfo, so a
				// getter with no value set throws NullReferenceException.
				return _fullName ?? _fileInfo.FullName;
			}
			set {
				_fullName = value;
			}
		}

		public long Size {
			get { 
				//call io only when requested;otherwise use set value
				return _size ?? _fileInfo.Length; 
			}
			set {
				_size = value;
			}
		}

		public DateTime CreationTime {
			get { 
				//call io only when requested;otherwise use set value
				return _creationTime ?? _fileInfo.CreationTime; 
			}
			set {
				_creationTime = value;
			}
		}
		

		public FileDescriptor() {}

		public FileDescriptor(string filename) {
			_fileInfo = new FileInfo(filename);
		}
	}
}
