/*
 * File helpers for bases folders. CopyBases mirrors a directory tree into a destination and
 * rewrites only files whose content differs. ClearBases empties a folder recursively but keeps the
 * folder itself, and reports access problems as IOException.
 */
using System;
using System.IO;
using Updater.BusinessRules.Interfaces;

namespace Enterprise.Updater.Tasks
{
	public sealed class FileOperator : IFileOperator
	{
		public void CopyBases(string source, string destination)
		{
			// A missing source is ignored, so copying from it does nothing and raises no error.
			if (Directory.Exists(source))
			{
				CopyDirectory(source, destination);
			}
		}

		public void ClearBases(string path)
		{
			try
			{
				ClearFolder(path);
			}
			catch (UnauthorizedAccessException exception)
			{
				throw new IOException("Access denied", exception);
			}
		}

		public void ClearFolder(string path)
		{
			if (!Directory.Exists(path))
			{
				return;
			}

			foreach (string file in Directory.GetFiles(path))
			{
				if ((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0)
				{
					// XOR clears the read-only flag, which is known to be set at this point, so
					// that File.Delete can remove the file.
					File.SetAttributes(file, File.GetAttributes(file) ^ FileAttributes.ReadOnly);
				}
				File.Delete(file);
			}

			foreach (string directory in Directory.GetDirectories(path))
			{
				ClearFolder(directory);
				// Each subfolder is emptied first, because Directory.Delete without the recursive
				// flag requires an empty directory.
				Directory.Delete(directory);
			}
		}

		private static void CopyDirectory(string source, string destination)
		{
			// A trailing separator is added so that entry names can be appended by plain string
			// concatenation; an empty destination string fails on this index.
			if (destination[destination.Length - 1] != Path.DirectorySeparatorChar)
			{
				destination += Path.DirectorySeparatorChar;
			}

			if (!Directory.Exists(destination))
			{
				Directory.CreateDirectory(destination);
			}

			string[] entries = Directory.GetFileSystemEntries(source);

			foreach (string entry in entries)
			{
				string currentDestination = destination + Path.GetFileName(entry);
				if (Directory.Exists(entry))
				{
					CopyDirectory(entry, currentDestination);
				}
				else if (!AreFilesEqual(entry, currentDestination))
				{
					File.Copy(entry, currentDestination, true);
				}
			}
		}

		private static bool AreFilesEqual(string file1, string file2)
		{
			try
			{
				FileInfo fi1 = new FileInfo(file1);
				FileInfo fi2 = new FileInfo(file2);

				// A missing destination counts as different, so the file is copied. Files of equal
				// length are then compared byte by byte, and any IOException also reports them as
				// different.
				if (!fi1.Exists || !fi2.Exists)
				{
					return false;
				}

				long len1 = fi1.Length;
				long len2 = fi2.Length;

				if (len1 != len2)
				{
					return false;
				}

				using (FileStream fs1 = new FileStream(file1, FileMode.Open, FileAccess.Read))
				using (FileStream fs2 = new FileStream(file2, FileMode.Open, FileAccess.Read))
				{
					for (int i = 0; i < len1; i++)
					{
						if (fs1.ReadByte() != fs2.ReadByte())
						{
							return false;
						}
					}
				}
				return true;
			}
			catch(IOException)
			{
				return false;
			}
		}
	}
}
