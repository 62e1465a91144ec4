namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete input condition for the Login value. 
	/// </summary>
	public class LoginInputCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public LoginInputCondition() {
            // Limits typed or pasted logins to 25 characters.
            LengthMaxCondition cndLengthMax = new LengthMaxCondition();
            cndLengthMax.MaxLength = 25; // login must consist of at most 25 symbols
			Conditions.Add(cndLengthMax);
			// other conditions may be added here
		}
	}
}
