using System;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Derived condition, for validate custom data
	/// </summary>
	public class CustomCondition: BaseCondition {
		/// <summary>
		/// Event handler for the app of validation string
		/// </summary>
		public delegate void IsValidStringEventHandler(object sender, IsValidStringEventArgs args);
		/// <summary>
		/// Event handler for the app of validation char
		/// </summary>
		public delegate void IsValidCharEventHandler(object sender, IsValidCharEventArgs args);

		#region public events

		/// <summary>
		/// Occurs when derivative the custom validation for the 'Full String' needed to derivative custom validate. 
		/// </summary>
		public event IsValidStringEventHandler OnIsValidString;

		/// <summary>
		/// Occurs when derivative the custom validation for the 'Char' needed to derivative custom validate. 
		/// </summary>
		public event IsValidCharEventHandler OnIsValidChar;

		#endregion // public events

		#region constructors
		/// <summary>
		/// The default constructor
		/// </summary>
		public CustomCondition() {
		}
		#endregion // constructors

		#region public methods (overrides)

		/// <summary>
		/// This method returns true if event handler not exists, else return Event arguments.
		/// If event handler sets IsValid property of Event arguments to true, return true.
		/// </summary>
        /// <param name="validationString">String parameter for validation</param>
        /// <returns>true if validationString is valid</returns>
		public override bool IsValidString(string validationString) {
            // With no subscriber, every string is valid.
            if (OnIsValidString == null)
            {
                return true;
            }
			IsValidStringEventArgs args = new IsValidStringEventArgs(validationString);
			// Each subscriber may set IsValid, and the value left by the last one called is
			// returned.
			OnIsValidString(this, args);
			// Args start as valid, so a handler that does not set IsValid accepts the value.
			return args.IsValid;
		} // IsValidString

		/// <summary>
		/// This method returns true if event handler not exists, else return Event arguments.
		/// If event handler sets IsValid property of Event arguments to true, return true.
		/// </summary>
        /// <param name="validationChar">Char parameter for validation</param>
        /// <returns>true if validationChar is valid</returns>
		public override bool IsValidChar(char validationChar) {
            // With no subscriber, every character is valid.
            if (OnIsValidChar == null)
            {
                return true;
            }
            IsValidCharEventArgs args = new IsValidCharEventArgs(validationChar);
			// Each subscriber may set IsValid, and the value left by the last one called is
			// returned.
			OnIsValidChar(this, args);
			return args.IsValid;
		} // IsValidChar

		#endregion // public methods (overrides)

		#region Custom for Validate Event Arguments

		/// <summary>
		/// Provides data for the Custom for Validate Event Arguments.
		/// </summary>
		public class IsValidStringEventArgs: EventArgs {
			
			#region constructors

			/// <summary>
			/// The default constructor
			/// </summary>
			/// <param name="validationString">String parameter for custom validation</param>
			public IsValidStringEventArgs(string validationString) {
				_validationString = validationString;
				// Valid by default; a handler must set false to reject.
				_isValid = true;
			}

			#endregion // constructors

			#region public properties

			/// <summary>
			/// Represents the result of validation
			/// </summary>
			public bool IsValid {
				get {return _isValid;}
				set {_isValid = value;}
			}

			/// <summary>
			/// Represents the sting parameter for custom validation
			/// </summary>
			public string ValidationString {
				get {return _validationString;}
			}

			#endregion // public properties

			#region private fields

			/// <summary>
			/// Local variable storing string parameter for custom validation
			/// </summary>
			private string _validationString;
			/// <summary>
			/// Local variable storing the result of validation
			/// </summary>
			private bool _isValid;

			#endregion // private fields
		}

		#endregion // Data for the Custom Event Arguments

		#region Custom for Validate Event Arguments

		/// <summary>
		/// Provides data for the Custom for Validate Event Arguments.
		/// </summary>
		public class IsValidCharEventArgs: EventArgs {
			
			#region constructors

			/// <summary>
			/// The default constructor
			/// </summary>
			/// <param name="validationChar">String parameter for custom validation</param>
			public IsValidCharEventArgs(char validationChar) {
				_validationChar = validationChar;
				// Valid by default; a handler must set false to reject.
				_isValid = true;
			}

			#endregion // constructors

			#region public properties

			/// <summary>
			/// Represents the result of validation
			/// </summary>
			public bool IsValid {
				get {return _isValid;}
				set {_isValid = value;}
			}

			/// <summary>
			/// Represents the char parameter for custom validation
			/// </summary>
			public char ValidationString {
				// Though named ValidationString, this returns the single char being checked.
				get {return _validationChar;}
			}

			#endregion // public properties

			#region private fields

			/// <summary>
			/// Local variable storing char parameter for custom validation
			/// </summary>
			private char _validationChar;
			/// <summary>
			/// Local variable storing the result of validation
			/// </summary>
			private bool _isValid;

			#endregion // private fields
		}

		#endregion // Data for the Custom Event Arguments 
	}
}
