using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Abstract base condition class
	/// </summary>
	[ToolboxBitmap(typeof(BaseCondition))]
	public abstract class BaseCondition: Component {
		/// <summary>
		/// This method returns true if parameter value is valid.
		/// </summary>
		/// <param name="validationString">String parameter for validation</param>
		/// <returns>true if validationString is valid</returns>
		public abstract bool IsValidString(string validationString);

		/// <summary>
		/// This method returns true if parameter value is valid symbol.
		/// </summary>
		/// <param name="validationChar">Char parameter for validation</param>
		/// <returns>true if validationChar is valid</returns>
		public abstract bool IsValidChar(char validationChar);

		/// <summary>
		/// This method returns collection of string - list of errors
		/// </summary>
		/// <param name="validationString">String parameter for generation list of errors</param>
		/// <returns>Collection of string</returns>
        public virtual StringCollection GetErrors(string validationString)
        {
            // The default reports only CustomError, so a condition without it and without an
            // override yields no message.
            StringCollection sc = new StringCollection();
            // A null CustomError also differs from string.Empty and would add a null entry.
            if (_customError != string.Empty)
            {
                sc.Add(_customError);
            }
            return sc;
        }

		/// <summary>
		/// This method returns true if all string symbols valid.
		/// </summary>
		/// <param name="validationString">String value for validation symbols</param>
		/// <returns>true if all symbols in validationString valid</returns>
		public bool IsValidAllChars(string validationString) {
			// An empty string has no chars to check, so it passes here.
			foreach (char ch in validationString) {
				if (!IsValidChar(ch)) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// This method returns true if all symbols and full string are valid.
		/// </summary>
		/// <param name="validationString">String value for validation</param>
		/// <returns>true if all symbols in string valid</returns>
		public bool IsValidAll(string validationString) {
			// Character checks run first, so IsValidString is skipped when any single char fails.
			return (IsValidAllChars(validationString) && IsValidString(validationString));
		}

		#region public properties

        /// <summary>
        /// The attributes sit before the XML comment, so that comment is not bound to the property.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Localizable(true),
        Browsable(true),
        DefaultValue("")
        ]
		/// <summary>
		/// Represents the error message used to indicate that input data is invalid.
		/// </summary>
		public string CustomError 
		{
			get {return _customError;}
			set {_customError = value;}
		} // CustomError

		#endregion // public properties

		#region private fields

		/// <summary>
		/// The local variable storing the errors.
		/// </summary>
		private string _customError = string.Empty;

		#endregion // private fields
	}
}
