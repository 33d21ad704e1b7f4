/*
 * Named filter definition. Its equality compares the name and the filter sequence in order, and a
 * null sequence counts as empty.
 */
using System.Collections.Generic;
using System.Linq;
using Lanrodex.Ui.Mmc.Backup.FilterEditor.Model;

namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils {
	public class UserFilterInfo : System.IEquatable<UserFilterInfo> {
		public string Name { get; set; }
		public IEnumerable<IFullyQualifiedFilter> Body { get; set; }

		public bool Equals(UserFilterInfo other) {
			if(ReferenceEquals(other, null)) {
				return false;
			}
			// Comparing against null is false. Names use string ==, and filters are compared
			// element by element, so order matters.
			return Name == other.Name && (Body ?? Enumerable.Empty<IFullyQualifiedFilter>()).SequenceEqual(other.Body ?? Enumerable.Empty<IFullyQualifiedFilter>());
		}

		public override string ToString() {
			// A null name prints as "#NULL#". Each filter contributes its own ToString, separated
			// by commas.
			return string.Format("UserFilterInfo(Name={0}, Body=[{1}])", Name ?? "#NULL#",
			                     string.Join(",", (Body ?? Enumerable.Empty<IFullyQualifiedFilter>()).Select(filter => filter.ToString()).ToArray()));
		}
	}
}
