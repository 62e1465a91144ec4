namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete input condition for the the Confirm Password. 
	/// </summary>
	public class ConfirmPasswordInputCondition: PasswordInputCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public ConfirmPasswordInputCondition() {
            // other conditions may be added here
		}
	}
}
