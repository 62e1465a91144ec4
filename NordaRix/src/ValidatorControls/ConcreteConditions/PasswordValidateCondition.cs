namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete validation condition for the Password. 
	/// </summary>
	public class PasswordValidateCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
        public PasswordValidateCondition()
        {
            LengthMinCondition cndLengthMin = new LengthMinCondition();
            CharEnumCondition cndCharEnum = new CharEnumCondition();
            cndLengthMin.MinLength = 6;
            // Custom adds only the characters listed in CustomChars to the letters and digits; any
            // other symbol, including a space, fails.
            cndCharEnum.AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom;
            cndCharEnum.CustomChars = "!@#$%^&*()";
            // password must contain alphanumeric symbols, the password must consist of at least 6 symbols
            Conditions.Add(cndLengthMin);
            Conditions.Add(cndCharEnum);
            // other conditions may be added here
        }
	}
}
