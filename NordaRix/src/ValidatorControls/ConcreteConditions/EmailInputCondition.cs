namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete input condition for the Email. 
	/// </summary>
	public class EmailInputCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public EmailInputCondition() {
            // Limits typed or pasted e-mail text to 50 characters.
            LengthMaxCondition cndLengthMax = new LengthMaxCondition();
            cndLengthMax.MaxLength = 50; // email must consist of at most 50 symbols
			Conditions.Add(cndLengthMax);
			// other conditions may be added here
		}
	}
}
