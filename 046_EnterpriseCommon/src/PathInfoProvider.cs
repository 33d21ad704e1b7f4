/*
 * Small file-system wrapper: it reports the local creation time of a path and whether a path names
 * an existing directory or file.
 */
using System;
using System.IO;

namespace Enterprise.Common
{
	public sealed class PathInfoProvider : IPathInfoProvider
	{
		public DateTime GetLocalCreationTime(string path)
		{
			var fileInfo = File.GetCreationTime(path);
			return fileInfo;
		}
		public bool PathExists(string pathName)
		{
			Guard.CheckNotEmpty(pathName, "pathName");

			// Either kind counts; the directory test runs first.
			var pathExists = Directory.Exists(pathName) || File.Exists(pathName);
			return pathExists;
		}
	}
}
