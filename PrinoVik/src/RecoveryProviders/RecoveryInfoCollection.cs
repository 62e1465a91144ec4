using System;
using System.Collections;

namespace PrinoVik.RecoveryProviders
{
	
	/// <summary>
	/// Strongly-typed collection of RecoveryInfo.
	/// </summary>
	public class RecoveryInfoCollection : CollectionBase
	{
		
		/// <summary>
		/// Initializes a new instance of RecoveryInfoCollection
		/// </summary>
		public RecoveryInfoCollection()
		{

		}
		

		/// <summary>
		/// Represents the entry at the specified index of the RecoveryInfo.
		/// </summary>
		/// <param name="index">The zero-based index of the entry to locate in the collection.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// </value>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="index"/> is outside the valid range of indexes for the collection.</para>
		/// </exception>
		public RecoveryInfo this[int index]
		{
			get
			{
				return ((RecoveryInfo)(List[index]));
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		///  Adds a RecoveryInfo with the specified value to the 
		///  RecoveryInfo collection.
		/// </summary>
		/// <param name="value">The RecoveryInfo to add.</param>
		/// <returns>The index at which the new element was inserted.</returns>
		public int Add(RecoveryInfo value)
		{
			return List.Add(value);
		}
		
		/// <summary>
		/// Determines the index of a specific item in the RecoveryInfo.
		/// </summary>
		/// <param name="value">The object to locate in the RecoveryInfo.</param>
		/// <returns>The index of value if found in the list; otherwise, -1.</returns>
		public int IndexOf(RecoveryInfo value)
		{
			return List.IndexOf(value);
		}
		
		/// <summary>
		/// Inserts an element into the RecoveryInfo at the specified index
		/// </summary>
		/// <param name="index">The index at which the RecoveryInfo is to be inserted.</param>
		/// <param name="value">The RecoveryInfo to insert.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="index"/> is outside the valid range of indexes for the collection.</para>
		/// </exception>
		public void Insert(int index, RecoveryInfo value)
		{
			List.Insert(index, value);
		}
		
		/// <summary>
		/// Removes the first occurence of a specific RecoveryInfo from the RecoveryInfo.
		/// </summary>
		/// <param name="value">The RecoveryInfo to remove from the RecoveryInfo.</param>
		/// <exception cref="System.ArgumentException">
		/// <para>The specified value was not found in the RecoveryInfo.</para>
		/// </exception>
		public void Remove(RecoveryInfo value)
		{
			List.Remove(value);
		}
		
		/// <summary>
		/// Determines whether a specfic RecoveryInfo value is in the RecoveryInfo.
		/// </summary>
		/// <param name="value">The RecoveryInfo value to locate in the RecoveryInfo.</param>
		/// <returns>
		/// true if value is found in the RecoveryInfo; 
		/// otherwise, false.
		/// </returns>
		public bool Contains(RecoveryInfo value)
		{
			// If value is not of type RecoveryInfo, this will return false.
			return List.Contains(value);
		}
		
		/// <summary>
		/// Performs additional custom processes when inserting a new RecoveryInfo instance into the CollectionBase.
		/// </summary>
		/// <param name="index">The zero-based index at which to insert value.</param>
		/// <param name="value">The new value of the element at index.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "value"/> is not of type <see cref="RecoveryInfo"/></para>
		///</exception>
		protected override void OnInsert(int index, Object value)
		{
			// Needs an exact type match, so subclasses are refused. A null value throws
			// NullReferenceException here.
			if (value.GetType() != typeof(RecoveryInfo))
			{
				throw new ArgumentException("value must be of type RecoveryInfo.", "value");
			}
		}
		
		/// <summary>
		/// Performs additional custom processes when removing a RecoveryInfo instance from the CollectionBase.
		/// </summary>
		/// <param name="index">The zero-based index at which value can be found.</param>
		/// <param name="value">The value of the element to remove from index.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "value"/> is not of type <see cref="RecoveryInfo"/></para>
		///</exception>
		protected override void OnRemove(int index, Object value)
		{
			if (value.GetType() != typeof(RecoveryInfo))
			{
				throw new ArgumentException("value must be of type RecoveryInfo.", "value");
			}
		}
		
		/// <summary>
		/// Performs additional custom processes when setting a value in the CollectionBase.
		/// </summary>
		/// <param name="index">The zero-based index at which oldValue can be found.</param>
		/// <param name="oldValue">The value to replace with newValue.</param>
		/// <param name="newValue">The new value of the element at index.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "newValue"/> is not of type <see cref="RecoveryInfo"/></para>
		///</exception>
		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			if (newValue.GetType() != typeof(RecoveryInfo))
			{
				throw new ArgumentException("newValue must be of type RecoveryInfo.", "newValue");
			}
		}
		
		/// <summary>
		/// Performs additional custom processes when validating a value.
		/// </summary>
		/// <param name="value">The object to validate.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "value"/> is not of type <see cref="RecoveryInfo"/></para>
		///</exception>
		protected override void OnValidate(Object value)
		{
			// Called for insert, remove and set, so every change is checked here as well as in the
			// handlers above.
			if(value.GetType() != typeof(RecoveryInfo))
			{
				throw new ArgumentException("value must be of type RecoveryInfo.");
			}
		}
	}

}
