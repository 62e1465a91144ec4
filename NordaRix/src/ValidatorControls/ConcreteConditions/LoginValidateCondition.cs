namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete input condition for the Login value. 
	/// </summary>
	public class LoginValidateCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
        public LoginValidateCondition()
        {
            LengthMinCondition cndLengthMin = new LengthMinCondition();
            CharEnumCondition cndCharEnum = new CharEnumCondition();
            // A one-character login fails this validation although the input filter accepts it.
            cndLengthMin.MinLength = 2; // login voluble at least of 2 symbols
            cndCharEnum.AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom;
            // Unlike the e-mail rule, '-' is not allowed here.
            cndCharEnum.CustomChars = "@_.";
            // login must contain only Latin letters, digits, symbols '@', '_', '.'
            Conditions.Add(cndLengthMin);
            Conditions.Add(cndCharEnum);
            // other conditions may be added here
        }
	}
}
