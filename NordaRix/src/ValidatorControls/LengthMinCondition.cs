/*
 * A BaseCondition that fails strings shorter than MinLength. A null string passes only when
 * MinLength is zero. Any single character is accepted, and failures report the limit in a
 * localised message.
 */
namespace NordaRix.ValidatorControls
{
	using System;

	public class LengthMinCondition:BaseCondition
	{
		private int _minLength = 0;
		public int MinLength
		{
			get{return _minLength;}
			set{_minLength=value;}
		}
	
		public override bool IsValidString(string validationString)
		{
			if(validationString==null)
			{
				if(_minLength==0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			// With MinLength 3, 'ab' fails and 'abc' passes; the default of 0 accepts every
			// string.
			if(validationString.Length<_minLength) return false;
			return true;
		}
		
		public override bool IsValidChar(char validationChar)
		{return true;}

		public override System.Collections.Specialized.StringCollection GetErrors(string validationString)
		{
			if(CustomError!=String.Empty) return base.GetErrors (validationString);
			System.Collections.Specialized.StringCollection retVal=new System.Collections.Specialized.StringCollection();
			if(IsValidString(validationString)) return retVal;
			// The literal "{0}" is kept as the first argument for the field name that
			// ValidatedControl fills in later; the limit is the second argument.
			retVal.Add(String.Format(SR.Condition.LengthMinCondition,"{0}",_minLength));
			return retVal;
		}
	}
}
