/*
 * Expander code-behind that stores its HeaderImage text in the Uid of the template's _image
 * element.
 */
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	public sealed partial class ExpanderWithImage : Expander
	{
		public ExpanderWithImage()
		{
			InitializeComponent();
		}

		public string HeaderImage
		{
			// FindName searches the applied template, so this works only after the template has
			// been applied.
			get { return ((Image)Template.FindName("_image", this)).Uid; }
			set { ((Image)Template.FindName("_image", this)).Uid = value; }
		}

		/// <summary>
		/// Depth-first search that returns the first descendant of the given type, or null if there
		/// is none.
		/// </summary>
		private TChildItem FindVisualChild<TChildItem>(System.Windows.DependencyObject obj) where TChildItem : System.Windows.DependencyObject
		{
			for (int childIndex = 0; childIndex < System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj); childIndex++)
			{
				var child = System.Windows.Media.VisualTreeHelper.GetChild(obj, childIndex);

				if (child != null && child is TChildItem)
				{
					return (TChildItem)child;
				}

				TChildItem childOfChild = FindVisualChild<TChildItem>(child);

				if (childOfChild != null)
					return childOfChild;
			}

			return null;
		}
	}
}
