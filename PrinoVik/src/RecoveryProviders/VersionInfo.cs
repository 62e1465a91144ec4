using System;
using System.Collections;
using LanriVo;

namespace PrinoVik.RecoveryProviders
{

   /// <summary>
   /// Info about versions from treeview widget.
   /// </summary>
   public class VersionInfo
   {
      #region Private
      int version = 1;
		/// <summary>
		/// Set by VersionInfoCollection when the version is added or inserted, and cleared when it
		/// is removed.
		/// </summary>
		private RecoverFileInfo parentFileInfo = null;
		#endregion


		public DateTime DateUpload;
		public long Size = 0;
		public string VlistPK;
		
		public RecoverFileInfo ParentFileInfo
		{
			get
			{
				return this.parentFileInfo;
			}
			set
			{
				this.parentFileInfo = value;
			}
		}

		public int Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}
		
		public string Tag
		{
			get
			{
				// Throws if the version has no parent file. The VlistPK keeps versions of the same
				// path apart.
				return parentFileInfo.FullPath + "?ver=" + this.VlistPK;
			}
		}
		
		public override string ToString()
		{
			return string.Format(SR.RecoveryInfoFormat, Version, DateUpload.ToString(AppSettings.ShortDateFormat + " " + AppSettings.TimeFormat), FileInfoService.SizeOfFile(Size));
		}


		public string ToStringShort()
		{
			return string.Format(SR.RecoveryInfoShortFormat, Version);
		}
	}





	/// <summary>
	/// Strongly-typed collection 
	/// </summary>
	public class VersionInfoCollection : CollectionBase
	{
		private RecoverFileInfo parentFileInfo = null;

		public RecoverFileInfo ParentFileInfo
		{
			get
			{
				return this.parentFileInfo;
			}
			set
			{
				this.parentFileInfo = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of VersionInfoCollection
		/// </summary>
		public VersionInfoCollection(RecoverFileInfo parentFileInfo)
		{
			this.parentFileInfo = parentFileInfo;
		}
		
		
		/// <summary>
		/// Represents the entry at the specified index of the VersionInfo.
		/// </summary>
		/// <param name="index">The zero-based index of the entry to locate in the collection.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// </value>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="index"/> is outside the valid range of indexes for the collection.</para>
		/// </exception>
		public VersionInfo this[int index]
		{
			get
			{
				return ((VersionInfo)(List[index]));
			}
			set
			{
				List[index] = value;
			}
		}
		
		/// <summary>
		///  Adds a VersionInfo with the specified value to the 
		///  VersionInfo collection.
		/// </summary>
		/// <param name="value">The VersionInfo to add.</param>
		/// <returns>The index at which the new element was inserted.</returns>
		public int Add(VersionInfo value)
		{
			// Sets the owner before adding, so Tag works for any version added through this
			// collection.
			value.ParentFileInfo = this.parentFileInfo;
			return List.Add(value);
		}
		
		/// <summary>
		/// Determines the index of a specific item in the VersionInfo.
		/// </summary>
		/// <param name="value">The object to locate in the VersionInfo.</param>
		/// <returns>The index of value if found in the list; otherwise, -1.</returns>
		public int IndexOf(VersionInfo value)
		{
			return List.IndexOf(value);
		}
		
		/// <summary>
		/// Inserts an element into the VersionInfo at the specified index
		/// </summary>
		/// <param name="index">The index at which the VersionInfo is to be inserted.</param>
		/// <param name="value">The VersionInfo to insert.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <para><paramref name="index"/> is outside the valid range of indexes for the collection.</para>
		/// </exception>
		public void Insert(int index, VersionInfo value)
		{
			value.ParentFileInfo = this.parentFileInfo;
			List.Insert(index, value);
		}
		
		/// <summary>
		/// Removes the first occurence of a specific VersionInfo from the VersionInfo.
		/// </summary>
		/// <param name="value">The VersionInfo to remove from the VersionInfo.</param>
		/// <exception cref="System.ArgumentException">
		/// <para>The specified value was not found in the VersionInfo.</para>
		/// </exception>
		public void Remove(VersionInfo value)
		{
			// The owner is cleared even if the value was not in the list.
			value.ParentFileInfo = null;
			List.Remove(value);
		}
		
		/// <summary>
		/// Determines whether a specfic VersionInfo value is in the VersionInfo.
		/// </summary>
		/// <param name="value">The VersionInfo value to locate in the VersionInfo.</param>
		/// <returns>
		/// true if value is found in the VersionInfo; 
		/// otherwise, false.
		/// </returns>
		public bool Contains(VersionInfo value)
		{
			// If value is not of type VersionInfo, this will return false.
			return List.Contains(value);
		}
		
		/// <summary>
		/// Performs additional custom processes when inserting a new VersionInfo instance into the CollectionBase.
		/// </summary>
		/// <param name="index">The zero-based index at which to insert value.</param>
		/// <param name="value">The new value of the element at index.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "value"/> is not of type <see cref="VersionInfo"/></para>
		///</exception>
		protected override void OnInsert(int index, Object value)
		{
			if (value.GetType() != typeof(VersionInfo))
			{
				throw new ArgumentException("value must be of type VersionInfo.", "value");
			}
		}
		
		/// <summary>
		/// Performs additional custom processes when removing a VersionInfo instance from the CollectionBase.
		/// </summary>
		/// <param name="index">The zero-based index at which value can be found.</param>
		/// <param name="value">The value of the element to remove from index.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "value"/> is not of type <see cref="VersionInfo"/></para>
		///</exception>
		protected override void OnRemove(int index, Object value)
		{
			if (value.GetType() != typeof(VersionInfo))
			{
				throw new ArgumentException("value must be of type VersionInfo.", "value");
			}
		}
		
		/// <summary>
		/// Performs additional custom processes when setting a value in the CollectionBase.
		/// </summary>
		/// <param name="index">The zero-based index at which oldValue can be found.</param>
		/// <param name="oldValue">The value to replace with newValue.</param>
		/// <param name="newValue">The new value of the element at index.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "newValue"/> is not of type <see cref="VersionInfo"/></para>
		///</exception>
		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			if (newValue.GetType() != typeof(VersionInfo))
			{
				throw new ArgumentException("newValue must be of type VersionInfo.", "newValue");
			}
		}
		
		/// <summary>
		/// Performs additional custom processes when validating a value.
		/// </summary>
		/// <param name="value">The object to validate.</param>
		/// <exception cref="System.ArgumentException">
		///	<para><paramref name= "value"/> is not of type <see cref="VersionInfo"/></para>
		///</exception>
		protected override void OnValidate(Object value)
		{
			if(value.GetType() != typeof(VersionInfo))
			{
				throw new ArgumentException("value must be of type VersionInfo.");
			}
		}
	}


}
