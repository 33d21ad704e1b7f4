/*
 * Compiles the antispam bases from a source directory by delegating to IAntispamDataBaseCompiler.
 * The output goes to a file with a fixed name inside the destination directory.
 */
using System.IO;
using Scanning.Antispam;
using Enterprise.Common;

namespace Updater.BusinessRules.SecurityForExchange
{
	public interface IAntispamCompiler
	{
		void CompileBases(string source, string destination);
	}

	public sealed class AntispamCompiler : IAntispamCompiler
	{
		public AntispamCompiler(IAntispamDataBaseCompiler compiler, string ouputFilename)
		{
			_compiler = Guard.GetNotNull(compiler, "compiler");

			Guard.CheckNotEmpty(ouputFilename, "outputFilename");
			_ouputFilename = ouputFilename;
		}

		public void CompileBases(string source, string destination)
		{
			Guard.CheckNotEmpty(source, "source");
			Guard.CheckNotEmpty(destination, "destination");
			// For example, destination "bases" and output name "x.db" make the compiler write
			// "bases\x.db". AntispamUpdater passes the working directory as both arguments.
			_compiler.CompileDataBase(source, Path.Combine(destination, _ouputFilename));
		}

		private readonly string _ouputFilename;
		private readonly IAntispamDataBaseCompiler _compiler;
	}
}
