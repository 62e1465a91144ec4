namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete input condition for the Digit value. 
	/// </summary>
	public class DigitInputCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public DigitInputCondition() {
			LengthMaxCondition cndLengthMax = new LengthMaxCondition();
			// With the Digits flag below, a value holds at most 7 characters, each passing
			// char.IsDigit.
			cndLengthMax.MaxLength = 7; // digit must consist of at most 7 symbols
			Conditions.Add(cndLengthMax);
            CharEnumCondition cndCharEnum = new CharEnumCondition();
            // char.IsDigit also accepts non-Latin decimal digits, not only 0 to 9.
            cndCharEnum.AllowedSymbols = AllowedSymbols.Digits; // digit must contains only numbers
            Conditions.Add(cndCharEnum);
			// other conditions may be added here
		}
	}
}
