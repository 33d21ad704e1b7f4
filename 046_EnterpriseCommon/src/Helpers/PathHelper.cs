/*
 * Returns the directory of the assembly that calls these methods, always ending in a directory
 * separator, either as derived from the assembly location or made absolute.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Enterprise.Common.Helpers
{
	public static class PathHelper
	{
		public static String GetExecutingAssemblyDirectoryName()
		{
			return GetAssemblyDirectoryName(Assembly.GetCallingAssembly());
		}

		public static String GetExecutingAssemblyDirectoryFullPath()
		{
			return Path.GetFullPath(GetAssemblyDirectoryName(Assembly.GetCallingAssembly()));
		}

		private static String GetAssemblyDirectoryName(Assembly assembly)
		{
			var path = Path.GetDirectoryName(assembly.Location);
			Guard.CheckNotEmpty(path, "Assembly directory name cannot be empty");

			// Example: a location of C:\app\lib.dll gives C:\app, which becomes C:\app\.
			if (path.Last() != Path.DirectorySeparatorChar)
			{
				path += Path.DirectorySeparatorChar;
			}

			return path;
		}
	}
}
