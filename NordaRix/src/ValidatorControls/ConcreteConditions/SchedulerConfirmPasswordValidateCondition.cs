namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete validation condition for the Confirm Password. 
	/// </summary>
	public class SchedulerConfirmPasswordValidateCondition : SchedulerPasswordValidateCondition {
		/// <summary>
		/// Referense to the CompareCondition
		/// </summary>
		private CompareCondition _cndEqual = new CompareCondition();
		/// <summary>
		/// The default constructor
		/// </summary>
		public SchedulerConfirmPasswordValidateCondition() {
            // With no other conditions in the base class, equality with the compared control is
            // the only rule here.
            _cndEqual.CompareOperation = CompareOperation.Equal;
            // No CustomError is set, so a mismatch reports the generated message naming the
            // compared control.
            Conditions.Add(_cndEqual);
			// other conditions may be added here
		}
		/// <summary>
		/// This condition check equivalence between password and confirmation password
		/// </summary>
		public ValidatedControl ControlToCompare {
			// Must be assigned before validation, or the comparison reads Text from null.
			get {return _cndEqual.ControlToCompare;}
			set {_cndEqual.ControlToCompare = value;}
		}
	}
}
