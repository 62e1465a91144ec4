namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete validation condition for the documentation name value. 
	/// </summary>
	public class FilenameValidateCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
		public FilenameValidateCondition() {
			// The expulsion condition inverts the check, so a character is valid only when it is
			// not one of CustomChars.
			CharEnumExpulsionCondition cndCharEnum = new CharEnumExpulsionCondition();
			cndCharEnum.NotAllowedSymbols = AllowedSymbols.Custom;
			// The verbatim string holds one double quote through the doubled quote, giving nine
			// forbidden characters.
			cndCharEnum.CustomChars = @"/\:*?""<>|";
			// value must not contain next symbols
			Conditions.Add(cndCharEnum);
			// other conditions may be added here
		}
	}
}
