using System;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Validation condition based on not allowed symbols in value string. This condition is superset
	/// for the CharEnumCondition.
	/// </summary>
	public class CharEnumExpulsionCondition: CharEnumCondition {
		/// <summary>
		/// This property is not supports
		/// </summary>
		public override AllowedSymbols AllowedSymbols {
			// Both accessors throw, so set NotAllowedSymbols instead; Any in the base check reads
			// the shared field directly.
			get{throw new NotSupportedException();}
			set{throw new NotSupportedException();}
		} // AllowedSymbols

		/// <summary>
		/// Represents the condition for Regular Expressions to define not allowed symbols, 
		/// default value is AllowedSymbols.None.
		/// </summary>
		public AllowedSymbols NotAllowedSymbols {
			// Shares the base field, whose default is Any; left unset, every character counts as
			// not allowed.
			get{return _allowedSymbols;}
			set{_allowedSymbols = value;}
		} // NotAllowedSymbols

		/// <summary>
		/// This method returns true if parameter value is valid symbol, if parameter value is defined by current
		/// value of 'filter'.
		/// </summary>
		/// <param name="ch">Char parameter for validation</param>
		/// <returns>true if validationChar is valid</returns>
		public override bool IsValidChar(char ch) {
			// Rejects exactly what the base accepts, so flags listed in NotAllowedSymbols become
			// forbidden.
			return !base.IsValidChar (ch);
		}
	}
}
