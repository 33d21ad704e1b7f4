/*
 * Scanner contract extended with a setter for the maximum scan depth.
 */
namespace Enterprise.Scanning.Antivirus
{
	public interface IAntivirusEngineFacade : IAntivirusScanner
	{
		void SetMaxDepth(int maxDepth);
	}
}
