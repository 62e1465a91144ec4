using System;
using System.Text;
using System.Collections.Specialized;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Input and validation condition based on allowed symbols in value string
	/// </summary>
	public class CharEnumCondition: BaseCondition {

		#region constructors

		/// <summary>
		/// The default constructor
		/// </summary>
		public CharEnumCondition() {
		}

		#endregion // constructors

		#region Public Properties

		/// <summary>
		/// Represents the condition for Regular Expressions to define allowed symbols, 
		/// default value is 'AllowedSymbols.Any'
		/// </summary>
		public virtual AllowedSymbols AllowedSymbols {
			get {return _allowedSymbols;}
			set {_allowedSymbols = value;}
		} // AllowedSymbols

		/// <summary>
		/// Represents the collection of symbols to define allowed, 
		/// is used with the _allowedSymbols field
		/// default value is empty collection
		/// </summary>
		public string CustomChars {
			get{return _customChars;}
			set{_customChars = value;}
		} // CustomChars

		#endregion // Public Properties

		#region private methodss

		/// <summary>
		/// This method returns true if local symbols represents english symbols
		/// </summary>
		/// <param name="ch">Char parameter for validation</param>
		/// <returns>true if local symbols marked english locale</returns>
		private bool IsEnLetter(char ch) {
			// Only ASCII a to z and A to Z count; accented Latin letters do not.
			return (ch >= 'a' && ch <= 'z' || ch >= 'A' && ch <= 'Z');
		} // IsEnLetter

		#endregion // private method

		#region overrides

		/// <summary>
		/// This method returns true if parameter value is valid symbol, if parameter value is defined by current
		/// value of 'filter'.
		/// </summary>
		/// <param name="ch">Char parameter for validation</param>
		/// <returns>true if validationChar is valid</returns>
		public override bool IsValidChar(char ch) {
            // Any is the default, so a new condition accepts every character until flags are set.
            if (_allowedSymbols == AllowedSymbols.Any)
            {
                return true;
            }
			// checking for the 'Letters' flag
			bool isLetter = char.IsLetter(ch);
			// Flags are tested with bitwise AND, so combined values work and each matching flag
			// alone is enough to accept.
			if (isLetter && ((_allowedSymbols & AllowedSymbols.Letters) == AllowedSymbols.Letters)) {
				return true;
			}
			// checking for the 'EnLetters' flag
			bool isEnLetter = char.IsLetter(ch) && IsEnLetter(ch);
			if (isEnLetter && ((_allowedSymbols & AllowedSymbols.EnLetters) == AllowedSymbols.EnLetters)) {
				return true;
			}
			// checking for the 'NoEnLetters' flag
			bool isNoEnLetter = char.IsLetter(ch) && !IsEnLetter(ch);
			if (isNoEnLetter && ((_allowedSymbols & AllowedSymbols.NoEnLetters) == AllowedSymbols.NoEnLetters)) {
				return true;
			}
			// checking for the 'Digits' flag
			bool isDigit = char.IsDigit(ch);
			if (isDigit && ((_allowedSymbols & AllowedSymbols.Digits) == AllowedSymbols.Digits)) {
				return true;
			}
			// checking for the 'Custom' flag
			bool isCustomChars = (_customChars.IndexOfAny(new char[]{ch}) != -1);
			if (isCustomChars && ((_allowedSymbols & AllowedSymbols.Custom) == AllowedSymbols.Custom)) {
				return true;
			}
			// checking for the 'Other' flag
			bool isOther = !isLetter && !isDigit && !isCustomChars;
			if (isOther && ((_allowedSymbols & AllowedSymbols.Other) == AllowedSymbols.Other)) {
				return true;
			}
			// all flags are checking
			return false;
		} // IsValidChar

		/// <summary>
		/// This method returns true until parameter value is valid. 
		/// Valid is returned only because this condition checks for chars and not the Full string.
		/// </summary>
		/// <param name="validationString">String parameter for validation</param>
		/// <returns>true.</returns>
		public override bool IsValidString(string validationString) {
			// Always true, so only per-character checks limit this condition.
			return true; // this condition checks for chars and not the Full string
		} // IsValidString

		/// <summary>
		/// This method returns collection of string - list of errors
		/// </summary>
		/// <param name="validationString">String parameter for generation list of errors</param>
		/// <returns>Collection of string</returns>
		public override StringCollection GetErrors(string validationString) {
            // A set CustomError replaces the list of offending characters.
            if (CustomError != string.Empty)
            {
				return base.GetErrors(validationString);
			}
			StringCollection sc = new StringCollection();
			// Collects each invalid non-whitespace character once, in first-seen order; for
			// "a#b#!" with letters allowed it yields "#!".
			StringBuilder sb = new StringBuilder(validationString.Length);
			// fill sb with invalid symbols
			bool isIncludeWhiteSpace = false;
			foreach (char ch in validationString) {
				if (!IsValidChar(ch)) {
					// Whitespace is reported as one blanks flag instead of being listed, since it
					// would not show in the message.
					if (Char.IsWhiteSpace(ch)) {
						isIncludeWhiteSpace = true;
					} 
					else {
						bool isExist = false;
						for (int i = 0; i < sb.Length; i++) {
							if (sb[i] == ch) {
								isExist = true;
								break;
							}
						}
						if (!isExist) {
							sb.Append(ch);
						}
					}
				}
			}

			// generate result errors collection
			if (sb.Length == 0 && isIncludeWhiteSpace != false) {
				sc.Add(SR.Condition.CharEnumCondition_Blanks);
			} 
			else if (sb.Length != 0 && isIncludeWhiteSpace != false) {
				// The "{0}" argument keeps a {0} placeholder in the result, and the invalid
				// characters fill {1}.
				sc.Add(string.Format(SR.Condition.CharEnumCondition_BlanksAndNotBlanks, "{0}", sb));
			} 
			else if (sb.Length != 0 && isIncludeWhiteSpace == false) {
				sc.Add(string.Format(SR.Condition.CharEnumCondition_NotBlanks, "{0}", sb));
			}
			return sc;
		} // GetErrors

		#endregion // overrides

		#region private fields

		/// <summary>
		/// The local variable storing the allowed symbols.
		/// </summary>
		protected AllowedSymbols _allowedSymbols = AllowedSymbols.Any;
		/// <summary>
		/// The local variable storing the custom symbols.
		/// </summary>
		private string _customChars = string.Empty;

		#endregion // private fields        
	}
}
