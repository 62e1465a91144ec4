namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete validation condition for the Email. 
	/// </summary>
	public class EmailValidateCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
        public EmailValidateCondition()
        {
            LengthMinCondition cndLengthMin = new LengthMinCondition();
            CharEnumCondition cndCharEnum = new CharEnumCondition();
            // Only length and characters are checked; a value such as "a.b-c" with no '@' still
            // passes.
            cndLengthMin.MinLength = 5; // email must consist of at least 5 symbols
            cndCharEnum.AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom;
            // Spaces are not listed, so any whitespace yields the blanks error message.
            cndCharEnum.CustomChars = "@_.-";
            // email must contain only Latin letters, digits, symbols '@', '_', '.', '-'
            Conditions.Add(cndLengthMin);
            Conditions.Add(cndCharEnum);
            // other conditions may be added here
        }
	}
}
