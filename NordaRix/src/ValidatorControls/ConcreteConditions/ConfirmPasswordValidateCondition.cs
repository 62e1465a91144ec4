namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete validation condition for the Confirm Password. 
	/// </summary>
	public class ConfirmPasswordValidateCondition : PasswordValidateCondition {
		/// <summary>
		/// Referense to the CompareCondition
		/// </summary>
		private CompareCondition _cndEqual = new CompareCondition();
		/// <summary>
		/// The default constructor
		/// </summary>
		public ConfirmPasswordValidateCondition() {
            // The error for a mismatch comes from CustomError, so this condition never reports its
            // own generated comparison message.
            _cndEqual.CompareOperation = CompareOperation.Equal;
            _cndEqual.CustomError = SR.Condition.ConfirmPasswordValidateCondition;
            // This is added after the inherited length and character rules, so in GetErrors its
            // message comes last.
            Conditions.Add(_cndEqual);
            // other conditions may be added here
		}
		/// <summary>
		/// This condition check equivalence between password and confirmation password
		/// </summary>
		public ValidatedControl ControlToCompare {
			// Until a control is assigned, the compare condition holds null and IsValidString
			// would throw when it reads Text.
			get {return _cndEqual.ControlToCompare;}
			set {_cndEqual.ControlToCompare = value;}
		}
	}
}
