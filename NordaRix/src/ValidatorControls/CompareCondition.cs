using System;
using System.ComponentModel;
using System.Collections.Specialized;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Condition for comparing value of one control and another
	/// </summary>
	public class CompareCondition: BaseCondition {

		#region constructors

		/// <summary>
		/// The default constructor
		/// </summary>
		public CompareCondition() {
		}

		#endregion // constructors

		#region public properties

		/// <summary>
		/// Represents control which is compared
		/// </summary>
		public ValidatedControl ControlToCompare {
			get {return _controlToCompare;}
			set {_controlToCompare = value;}
		} // CompareControl

		/// <summary>
		/// Represents condition type for value comparison, should be equal.
		/// </summary>
		[DefaultValue(CompareOperation.Equal)]
		public CompareOperation CompareOperation {
			get {return _compareOperation;}
			set {_compareOperation = value;}
		} // CompareOperation

		#endregion // public properties

		#region public methods (overrides)

		/// <summary>
		/// This method returns true if parameter value is valid relative another control value,
		/// in according of compare condition type.
		/// </summary>
		/// <param name="validationString">String parameter for validation</param>
		/// <returns>true if validationString is valid</returns>
		public override bool IsValidString(string validationString) {
			switch (_compareOperation) {
				case CompareOperation.Equal: {
					// Compares ordinally and with case, so "Abc" and "abc" differ.
					return (_controlToCompare.Text == validationString);
				}
				case CompareOperation.NotEqual: {
					return (_controlToCompare.Text != validationString);
				}
				default: {
					// CompareOperation values other than Equal and NotEqual throw here and in
					// GetErrors.
					throw new NotSupportedException();
				}
			}
		} // IsValidString

		/// <summary>
		/// This method returns true. This condition can not validate single symbols.
		/// </summary>
		/// <param name="validationChar">char parameter for validation</param>
		/// <returns>true</returns>
		public override bool IsValidChar(char validationChar) {
			// Always true, so typing is never blocked; only the whole string is compared.
			return true;
		} // IsValidChar

		/// <summary>
		/// This method returns collection of string - list of errors
		/// </summary>
		/// <param name="validationString">String parameter for generation list of errors</param>
		/// <returns>Collection of string</returns>
		public override StringCollection GetErrors(string validationString) {
			if (CustomError != string.Empty) {
				return base.GetErrors(validationString);
			}
			StringCollection sc = new StringCollection();
			// A passing value returns an empty list, unlike CharEnumCondition, which builds
			// messages from the characters.
			if (IsValidAll(validationString)) {
				return sc;
			}
			switch (_compareOperation) {
				case CompareOperation.Equal: {
					// The "{0}" argument keeps a {0} placeholder, and the compared control's
					// ValidatingName fills {1}.
					sc.Add(string.Format(SR.Condition.CompareEqualCondition, "{0}", _controlToCompare.ValidatingName));
					break;
				}
				case CompareOperation.NotEqual: {
					sc.Add(string.Format(SR.Condition.CompareNotEqualCondition, "{0}", _controlToCompare.ValidatingName));
					break;
				}
				default: {
					throw new NotSupportedException();
				}
			}
			return sc;
		} // GetErrors

		#endregion // public methods (overrides)

		#region private fields

		/// <summary>
		/// The local variable storing the compare control.
		/// </summary>
		private ValidatedControl _controlToCompare;
		/// <summary>
		/// The local variable storing the compare condition type.
		/// </summary>
		private CompareOperation _compareOperation = CompareOperation.Equal;

		#endregion // private fields
	}
}
