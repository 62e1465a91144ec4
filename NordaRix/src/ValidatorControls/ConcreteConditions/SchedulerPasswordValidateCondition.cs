namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete validation condition for the Password. 
	/// </summary>
	public class SchedulerPasswordValidateCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
        public SchedulerPasswordValidateCondition()
        {
            // other conditions may be added here
        }
	}
}
