/*
 * Holds the rule type chosen for an object-processing rule.
 */
namespace Ui.Mmc.Controls.AvSettings.Model
{
	public class ObjectProcessingRule
	{
		public RuleType RuleType { get; set; }
	}
}
