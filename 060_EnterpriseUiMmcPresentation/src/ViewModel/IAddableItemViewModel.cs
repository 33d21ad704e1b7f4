using System;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
	/// <summary>
	/// View model for a new item. TryCommitAdding writes to the model only when the item is
	/// accepted.
	/// </summary>
	public interface IAddableItemViewModel < T > : IModelBased < T > where T : class
	{
		/// <summary>
		/// Indicates whether the item can be added to a collection.
		/// </summary>
		bool CanBeAdded { get; }

		/// <summary>
		/// Commits the values to the model.
		/// </summary>
		/// <remarks>
		/// For example, returns false when the item being added is a duplicate of an existing item.
		/// </remarks>
		bool TryCommitAdding ();

		event Action DataChanged;
	} //IAddableItemViewModel
} //ns
