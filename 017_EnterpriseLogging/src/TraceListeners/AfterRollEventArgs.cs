/*
 * Carries the result of a file roll to subscribers: the writer for the newly opened file, that
 * file's full name, and the name of the file it replaced.
 */
using System;
using System.IO;
using Enterprise.Common;

namespace Enterprise.Logging.TraceListeners
{
	public class AfterRollEventArgs : EventArgs
	{
		public string PreviousFileFullName { get; private set; }
		public string NewFileFullName { get; private set; }
		public TextWriter TextWriter { get; private set; }

		public AfterRollEventArgs( TextWriter newWriter, string newFileFullName, string previousFileFullName )
		{
			Guard.CheckNotNull( newWriter, "newWriter" );
			Guard.CheckNotNull( newFileFullName, "newFileFullName" );
			TextWriter = newWriter;
			NewFileFullName = newFileFullName;
			// PreviousFileFullName is not checked, because FileRollerBase.PerformRoll passes null
			// when no file was open before the roll.
			PreviousFileFullName = previousFileFullName;
		}
	}
}
