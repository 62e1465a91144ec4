namespace NordaRix.ValidatorControls.ConcreteConditions {
	/// <summary>
	/// Concrete validation condition for the Scheduler training name
	/// </summary>
    public class SchedulerNameValidateCondition : CompositeCondition
    {
		/// <summary>
		/// The default constructor
		/// </summary>
        public SchedulerNameValidateCondition()
        {
            LengthMinCondition cndLengthMin = new LengthMinCondition();
            CharEnumCondition cndCharEnum = new CharEnumCondition();
            cndLengthMin.MinLength = 2;
            cndCharEnum.AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom;
            // The space is allowed, so names may hold inner, leading or trailing blanks.
            cndCharEnum.CustomChars = "@_ ";
            // name must contain at least 2 symbols: Latin letters, digits, symbols '@', '_', ' '
            Conditions.Add(cndLengthMin);
            Conditions.Add(cndCharEnum);
            // other conditions may be added here
        }
	}
}
