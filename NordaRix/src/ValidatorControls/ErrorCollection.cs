using System;
using System.Collections;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Collects Error items ordered by tab index of the control which generate error
	/// </summary>
	internal class ErrorCollection: CollectionBase {
		/// <summary>
		/// Error getter/setter method
		/// </summary>
		public Error this[int index] {
			get {return (Error) base.List[index];}
			set {base.List[index] = value;}
		}

		/// <summary>
		/// Add Error to collection keeping the order of tab indexes
		/// </summary>
		/// <param name="value">Error object which need to add</param>
		public void Add(Error value) {
			int index = 0;
			// Inserts after all errors with a lower tab index and before equal ones, so equal
			// indexes end up newest first.
			while (index < base.List.Count && this[index].Index < value.Index) {
				index++;
			}
			// Ordering holds only through Add; the indexer setter can break it.
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Find Error in collection
		/// </summary>
		/// <param name="value">Error object which need to find</param>
		/// <returns>index of found object</returns>
		public int IndexOf(Error value) {
			return base.List.IndexOf(value);
		}

		/// <summary>
		/// Remove Error from collection
		/// </summary>
		/// <param name="value">Error object which need to remove</param>
		public void Remove(Error value) {
			base.List.Remove(value);
		}

		/// <summary>
		/// Check whether Error is in collection
		/// </summary>
		/// <param name="value">Error object which need to find</param>
		/// <returns>true if the object is in collection</returns>
		public bool Contains(Error value) {
			return base.List.Contains(value);
		}

		/// <summary>
		/// Validate correct type of object (must be Error type)
		/// </summary>
		/// <param name="value">object which need to validate</param>
		protected override void OnValidate(object value) {
			// Runs before each insert, set and remove, so the list holds only Error items.
			if (!(value is Error)) {
				throw new System.ArgumentException("value must be of type Error.", "value");
			}
		}
	}
}
