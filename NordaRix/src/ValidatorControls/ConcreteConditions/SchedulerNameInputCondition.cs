namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete input condition for the Scheduler name value. 
	/// </summary>
    public class SchedulerNameInputCondition : CompositeCondition
    {
		/// <summary>
		/// The default constructor
		/// </summary>
        public SchedulerNameInputCondition()
        {
            // Limits typed or pasted names to 50 characters.
            LengthMaxCondition cndLengthMax = new LengthMaxCondition();
            cndLengthMax.MaxLength = 50;
			Conditions.Add(cndLengthMax);
			// other conditions may be added here
		}
	}
}
