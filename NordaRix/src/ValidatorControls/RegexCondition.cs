/*
 * A BaseCondition that accepts a string when RegexPattern matches anywhere in it. It lets every
 * single character through and reports one fixed localised message on failure.
 */
namespace NordaRix.ValidatorControls
{
	using System;
	using System.Text.RegularExpressions;

	public class RegexCondition:BaseCondition
	{
		private string		_regexPattern;
	
		public RegexCondition()
		{}
		
		public string RegexPattern
		{
			get{return _regexPattern;}
			set{_regexPattern=value;}
		}
	
		public override bool IsValidString(string validationString)
		{
			// IsMatch succeeds on a partial match, so the pattern needs ^ and $ to constrain the
			// whole string. For example, \d+ accepts 'a1'.
			return Regex.IsMatch(validationString,_regexPattern);	
		}
		
		public override bool IsValidChar(char validationChar)
		{
			return true;
		}

		public override System.Collections.Specialized.StringCollection GetErrors(string validationString)
		{
			if(CustomError!=String.Empty) return base.GetErrors (validationString);
			System.Collections.Specialized.StringCollection retVal=new System.Collections.Specialized.StringCollection();
			if(IsValidString(validationString)) return retVal;
			retVal.Add(SR.Condition.RegexCondition);
			return retVal;
		}
	

	}
}
