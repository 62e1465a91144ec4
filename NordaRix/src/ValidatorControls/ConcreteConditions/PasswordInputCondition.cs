namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete input condition for the Password. 
	/// </summary>
	public class PasswordInputCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public PasswordInputCondition() {
            // Input conditions filter while typing, so this cap stops a keystroke or paste that
            // would make the text longer than 20 characters.
            LengthMaxCondition cndLengthMax = new LengthMaxCondition();
            cndLengthMax.MaxLength = 20;
            // password must consist of at most 20 symbols
			Conditions.Add(cndLengthMax);
			// other conditions may be added here
		}
	}
}
