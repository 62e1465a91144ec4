/*
 * Holds BaseWizardStep items in a CollectionBase so callers can add, find, insert, remove and
 * index steps without casting. Each typed member forwards to the inner List, and CollectionBase
 * calls the overridden hooks around every change. The hooks refuse any non-null value of another
 * type, and null passes all of them.
 */
using System;
using System.Collections;

namespace CyveTix
{
	/// <summary>
	/// Strongly typed collection of wizard steps.
	/// </summary>
	public class BaseWizardStepCollection : CollectionBase
	{
		public BaseWizardStepCollection()
		{
		}

		public BaseWizardStep this[int index]
		{
			get
			{
				return( (BaseWizardStep)List[index] );
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// Returns the slot where the step was stored; for example, the first Add on an empty
		/// collection returns 0.
		/// </summary>
		public int Add( BaseWizardStep value )
		{
			return( List.Add( value ) );
		}

		public int IndexOf( BaseWizardStep value )
		{
			return( List.IndexOf( value ) );
		}

		public void Insert( int index, BaseWizardStep value )
		{
			List.Insert( index, value );
		}

		public void Remove( BaseWizardStep value )
		{
			List.Remove( value );
		}

		public bool Contains( BaseWizardStep value )
		{
			return( List.Contains( value ) );
		}

		protected override void OnInsert( int index, object value )
		{
			if( value != null && !( value is BaseWizardStep ) )
				throw new ArgumentException( "value must be of type BaseWizardStep.", "value" );
		}

		protected override void OnRemove( int index, object value )
		{
			if( value != null && !( value is BaseWizardStep ) )
				throw new ArgumentException( "value must be of type BaseWizardStep.", "value" );
		}

		protected override void OnSet( int index, object oldValue, object newValue )
		{
			if( newValue != null && !( newValue is BaseWizardStep ) )
				throw new ArgumentException( "newValue must be of type BaseWizardStep.", "newValue" );
		}

		/// <summary>
		/// CollectionBase runs this before Add, Insert, Remove and the indexer setter, so a value
		/// of the wrong type is refused before the list changes.
		/// </summary>
		protected override void OnValidate( object value )
		{
			if( value != null && !( value is BaseWizardStep ) )
				throw new ArgumentException( "value must be of type BaseWizardStep." );
		}
	}
}
