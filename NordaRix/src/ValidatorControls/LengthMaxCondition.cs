/*
 * A BaseCondition that fails any string longer than MaxLength, which is 256 unless set. It accepts
 * null and every single character, and reports the limit in a localised message.
 */
namespace NordaRix.ValidatorControls
{
	using System;

	public class LengthMaxCondition:BaseCondition
	{
		private int _maxLength = 256;
		public int MaxLength
		{
			get{return _maxLength;}
			set{_maxLength=value;}
		}
	
		/// <summary>
		/// A length equal to the limit passes: with MaxLength 5, 'abcde' is valid and 'abcdef' is
		/// not.
		/// </summary>
		public override bool IsValidString(string validationString)
		{
			if(validationString==null)
			{
				return true;
			}

			if(validationString.Length>_maxLength) return false;
			return true;
		}
		
		public override bool IsValidChar(char validationChar)
		{return true;}
		
		public override System.Collections.Specialized.StringCollection GetErrors(string validationString)
		{
			// A non-empty CustomError is handled by the base class. Otherwise the literal "{0}" is
			// passed as the first format argument, so that placeholder survives for
			// ValidatedControl to fill with the field name.
			if(CustomError!=String.Empty) return base.GetErrors (validationString);
			System.Collections.Specialized.StringCollection retVal=new System.Collections.Specialized.StringCollection();
			if(IsValidString(validationString)) return retVal;
			retVal.Add(String.Format(SR.Condition.LengthMaxCondition,"{0}",_maxLength));
			return retVal;
		}
	}
}
