/*
 * Typed list of RecoverFileInfo objects built on CollectionBase. The wrappers cast to and from the
 * untyped inner List, and the On* hooks throw ArgumentException for any value whose runtime type
 * is not exactly RecoverFileInfo.
 */
using System;
using System.Collections;

namespace PrinoVik.RecoveryProviders
{
	internal class FileInfoCollection : CollectionBase
	{
		public RecoverFileInfo this[int index]
		{
			get
			{
				return (RecoverFileInfo)List[index];
			}

			set
			{
				List[index] = value;
			}
		}

		public int Add(RecoverFileInfo value)
		{
			return List.Add(value);
		}

		public int IndexOf(RecoverFileInfo value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, RecoverFileInfo value)
		{
			List.Insert(index, value);
		}

		public void Remove(RecoverFileInfo value)
		{
			List.Remove(value);
		}

		public bool Contains(RecoverFileInfo value)
		{
            return List.Contains(value);
        }

		/// <summary>
		/// The exact type comparison rejects subclasses as well, and a null value fails at GetType
		/// with a NullReferenceException.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
			if (value.GetType() != typeof(RecoverFileInfo))
				throw new ArgumentException("value must be of type FileInfo.", "value");
		}

        protected override void OnRemove(int index, Object value)
        {
            if (value.GetType() != typeof(RecoverFileInfo))
                throw new ArgumentException("value must be of type FileInfo.", "value");
        }

        protected override void OnSet(int index, Object oldValue, Object newValue)
        {
            if (newValue.GetType() != typeof(RecoverFileInfo))
                throw new ArgumentException("newValue must be of type FileInfo.", "newValue");
        }

        /// <summary>
        /// Runs before the insert, set and remove hooks, so a wrong type is caught here first.
        /// </summary>
        protected override void OnValidate(Object value)
        {
            if (value.GetType() != typeof(RecoverFileInfo))
                throw new ArgumentException("value must be of type FileInfo.");
        }
	}
}
