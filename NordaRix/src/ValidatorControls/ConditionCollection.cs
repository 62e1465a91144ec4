using System;
using System.Collections;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Collects BaseCondition items
	/// </summary>
	public class ConditionCollection: CollectionBase { 
		/// <summary>
		/// BaseCondition getter/setter method
		/// </summary>
		public BaseCondition this[int index] {
			get {return (BaseCondition) base.List[index];}
			// The cast does not stop a null value; OnValidate rejects it because null is not a
			// BaseCondition.
			set {base.List[index] = (BaseCondition) value;}
		}

		/// <summary>
		/// Add BaseCondition to collection
		/// </summary>
		/// <param name="value">BaseCondition object which need to add</param>
		/// <returns>indx of added object</returns>
		public int Add(BaseCondition value) {
			return base.List.Add(value);
		}

		/// <summary>
		/// Find BaseCondition in collection
		/// </summary>
		/// <param name="value">BaseCondition object which need to find</param>
		/// <returns>indx of finded object</returns>
		public int IndexOf(BaseCondition value){
			return base.List.IndexOf(value);
		}

		/// <summary>
		/// Inserts the BaseCondition to the collection at a specified index.
		/// </summary>
		/// <param name="index">The index to add BaseCondition in.</param>
		/// <param name="value">BaseCondition object which need to add</param>
		public void Insert(int index, BaseCondition value){
			base.List.Insert(index, value);
		}

		/// <summary>
		/// Remove BaseCondition from collection
		/// </summary>
		/// <param name="value">BaseCondition object which need to remove</param>
		public void Remove(BaseCondition value){
			base.List.Remove(value);
		}

		/// <summary>
		/// Check whether BaseCondition is in collection
		/// </summary>
		/// <param name="value">BaseCondition object which need to find</param>
		/// <returns>true if the object is in collection</returns>
		public bool Contains(BaseCondition value){
			return base.List.Contains(value);
		}

		/// <summary>
		/// Empty hooks; inserts, removals and sets need no extra bookkeeping.
		/// </summary>
		protected override void OnInsert(int index, object value) {}

		protected override void OnRemove(int index, object value) {}

		protected override void OnSet(int index, object oldValue, object newValue) {}  

		/// <summary>
		/// Validate correct type of object (must be BaseCondition type)
		/// </summary>
		/// <param name="value">object which need to validate</param>
		protected override void OnValidate(object value) {
			// Runs before each insert, set and remove, so the list holds only BaseCondition items.
			if (!(value is BaseCondition)) {
				throw new System.ArgumentException("value must be of type BaseCondition.", "value");
			}
		}
	}
}
