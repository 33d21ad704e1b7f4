/*
 * Typed wrapper over DependencyObject.GetValue; the cast throws if the stored value is not a T.
 */
using System.Windows;

namespace Enterprise.Ui.Mmc.Presentation
{
	public static class DependencyObjectExtensions
	{
		public static T GetValue<T>(this DependencyObject dependencyObject, DependencyProperty dependencyProperty)
		{
			return (T)dependencyObject.GetValue(dependencyProperty);
		}
	}
}
