/*
 * Lays its children out left to right in one row and hides whichever items do not fit. Children
 * marked with the IsStableItem attached property are always placed, and their width is reserved.
 * Other children are placed in order until one would not fit, after which every later unmarked
 * child is arranged into an empty rectangle. Arrange also reports IsOverflown and
 * LastVisibleItemIndex.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed class OverflowableStackPanel : StackPanel
	{
		/// <summary>
		/// Tolerance so rounding in the width sums does not hide an item that exactly fits.
		/// </summary>
		private const double Epsilon = 0.0001;

		public static readonly DependencyProperty IsStableItemProperty = DependencyProperty.RegisterAttached("IsStableItem", typeof(bool), typeof(OverflowableStackPanel));
		/// <summary>
		/// AffectsMeasure means each change of IsOverflown made during arrange queues a new measure
		/// pass.
		/// </summary>
		public static readonly DependencyProperty IsOverflownProperty = DependencyProperty.Register("IsOverflown", typeof(bool), typeof(OverflowableStackPanel),
		                                                                                            new FrameworkPropertyMetadata {AffectsMeasure = true});
		public static readonly DependencyProperty LastVisibleItemIndexProperty = DependencyProperty.Register("LastVisibleItemIndex", typeof(int), typeof(OverflowableStackPanel));

		public static bool GetIsStableItem(DependencyObject dependencyObject)
		{
			return (bool)dependencyObject.GetValue(IsStableItemProperty);
		}

		public static void SetIsStableItem(DependencyObject dependencyObject, bool isStableItem)
		{
			dependencyObject.SetValue(IsStableItemProperty, isStableItem);
		}

		public bool IsOverflown
		{
			get { return (bool) GetValue(IsOverflownProperty); }
			private set { SetValue(IsOverflownProperty, value); }
		}

		public int LastVisibleItemIndex
		{
			get { return (int) GetValue(LastVisibleItemIndexProperty); }
			private set { SetValue(LastVisibleItemIndexProperty, value); }
		}

		protected override Size ArrangeOverride(Size arrangeSize)
		{
			var stableItems = GetStableItems();
			var totalWidth = 0d;
			// The width of the stable items not yet placed is set aside for them.
			var stableItemsWidth = stableItems.Sum(item => item.DesiredSize.Width);
			var isOverflown = false;
			// Counts the children placed before the first overflow, stable or not.
			var lastVisibleItemIndex = 0;

			foreach (UIElement child in Children)
			{
				if (!stableItems.Contains(child))
				{
					if (isOverflown || stableItemsWidth + totalWidth + child.DesiredSize.Width > (arrangeSize.Width + Epsilon))
					{
						isOverflown = true;
						child.Arrange(new Rect(0, 0, 0, 0));
						continue;
					}
				}

				// Example: width 100, children 40, 20 and 50, then a stable 30 last. The 40 and 20
				// are placed, the 50 overflows, and the stable item goes at 60, giving IsOverflown
				// true, LastVisibleItemIndex 2 and width 90.
				child.Arrange(new Rect(totalWidth, 0, child.DesiredSize.Width, arrangeSize.Height));
				totalWidth += child.DesiredSize.Width;
				// Once a stable item is placed, its width no longer needs reserving.
				if (stableItems.Contains(child)) stableItemsWidth -= child.DesiredSize.Width;
				if (!isOverflown) lastVisibleItemIndex++;
			}

			IsOverflown = isOverflown;
			LastVisibleItemIndex = lastVisibleItemIndex;
			return new Size(totalWidth, arrangeSize.Height);
		}

		protected override Size MeasureOverride(Size constraint)
		{
			// The base pass measures every child, which fills in the DesiredSize used by the loop
			// below.
			var desiredSize = base.MeasureOverride(constraint);
			var stableItems = GetStableItems();
			
			// We start off with the width of stable items
			var calculatedWidth = stableItems.Sum(it => it.DesiredSize.Width);

			// here we indicate that we don't need any more space than needed to show all the items.
			foreach (var child in Children.OfType<UIElement>().Where(item => !stableItems.Contains(item)))
			{
				// Once we have overflown, we don't add any more items to measure
				if (calculatedWidth + child.DesiredSize.Width > constraint.Width)
					break;

				calculatedWidth += child.DesiredSize.Width;
			}

			return new Size(calculatedWidth, desiredSize.Height);	
		}

		private UIElement[] GetStableItems()
		{
			return Children.OfType<UIElement>().Where(GetIsStableItem).ToArray();
		}
	}
}
