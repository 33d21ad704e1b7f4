/*
 * Turns a column and its property filter into one BackupPropertyCondition from the backup client
 * facade.
 */
using BackupServices.ClientFacade;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Lanrodex.Ui.Mmc.Backup.Model
{
	public interface ILogicalPropertyConditionFactory
	{
		BackupPropertyCondition CreateCondition(IColumnDescriptor column, IPropertyFilter filter);
	}
}
