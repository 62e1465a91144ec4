namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete input condition for the Scheduler Login value. 
	/// </summary>
	public class SchedulerLoginValidateCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
        public SchedulerLoginValidateCondition()
        {
            LengthMinCondition cndLengthMin = new LengthMinCondition();
            // This rule only rejects an empty string.
            cndLengthMin.MinLength = 1; // login must consist of at least 1 symbols
            Conditions.Add(cndLengthMin);
            // other conditions may be added here
        }
	}
}
