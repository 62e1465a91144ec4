/*
 * Typed list of Hierarchy nodes built on CollectionBase, used for child nodes. The wrappers cast
 * to and from the untyped inner List, and the On* hooks throw ArgumentException for any value
 * whose runtime type is not exactly Hierarchy.
 */
using System;
using System.Collections;

namespace PrinoVik.RecoveryProviders
{
	internal class HierarchyCollection : CollectionBase
	{
		public Hierarchy this[int index]
		{
			get
			{
				return (Hierarchy)List[index];
			}

			set
			{
				List[index] = value;
			}
		}

		public int Add(Hierarchy value)
		{
			return List.Add(value);
		}

		public int IndexOf(Hierarchy value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, Hierarchy value)
		{
			List.Insert(index, value);
		}

		public void Remove(Hierarchy value)
		{
			List.Remove(value);
		}

		public bool Contains(Hierarchy value)
		{
            return List.Contains(value);
        }

		/// <summary>
		/// The exact type comparison rejects subclasses, and a null value fails at GetType with a
		/// NullReferenceException.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
			if (value.GetType() != typeof(Hierarchy))
				throw new ArgumentException("value must be of type Hierarchy.", "value");
		}

        protected override void OnRemove(int index, Object value)
        {
            if (value.GetType() != typeof(Hierarchy))
                throw new ArgumentException("value must be of type Hierarchy.", "value");
        }

        protected override void OnSet(int index, Object oldValue, Object newValue)
        {
            if (newValue.GetType() != typeof(Hierarchy))
                throw new ArgumentException("newValue must be of type Hierarchy.", "newValue");
        }

        protected override void OnValidate(Object value)
        {
            if (value.GetType() != typeof(Hierarchy))
                throw new ArgumentException("value must be of type Hierarchy.");
        }
	}
}
