namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete input condition for the documentation name value. 
	/// </summary>
	public class FilenameInputCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public FilenameInputCondition() {
			// Limits typed or pasted names to 32 characters.
			LengthMaxCondition cndLengthMax = new LengthMaxCondition();
			cndLengthMax.MaxLength = 32; // name must consist of at most 32 symbols
			Conditions.Add(cndLengthMax);
			// other conditions may be added here
		}
	}
}
