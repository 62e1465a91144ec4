namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete input condition for the the Proxy Server. 
	/// </summary>
	public class ProxyServerInputCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public ProxyServerInputCondition() {
            // Limits typed or pasted proxy host text to 50 characters.
            LengthMaxCondition cndLengthMax = new LengthMaxCondition();
            cndLengthMax.MaxLength = 50;
			Conditions.Add(cndLengthMax);
			// other conditions may be added here
		}
	}
}
