namespace NordaRix.ValidatorControls.ConcreteConditions{
	/// <summary>
	/// Concrete validation condition for the the Proxy Server.
	/// </summary>
	public class ProxyServerValidateCondition: CompositeCondition {
		/// <summary>
		/// The default constructor
		/// </summary>
        public ProxyServerValidateCondition()
        {
            LengthMinCondition cndLengthMin = new LengthMinCondition();
            CharEnumCondition cndCharEnum = new CharEnumCondition();
            // All three conditions must pass; the regex is checked last in error order.
            RegexCondition cndRegex = new RegexCondition();
            cndLengthMin.MinLength = 3;
            cndCharEnum.AllowedSymbols = AllowedSymbols.EnLetters | AllowedSymbols.Digits | AllowedSymbols.Custom;
            // Characters such as '!' or '~' in the DNS part of the pattern are already rejected by
            // this character list.
            cndCharEnum.CustomChars = "._-";
            // The '^' and '$' anchors apply to both the IP and the DNS branch, because
            // the alternation is enclosed in a group; host names match in any letter case.
            cndRegex.RegexPattern = @"^(?i:(([01]?\d?\d|2[0-4]\d|25[0-5])\.){3}([01]?\d?\d|2[0-4]\d|25[0-5])" + // IP
                                    @"|([0-9a-z_!~*'()-]+\.)*([0-9a-z][0-9a-z-]{0,61})?[0-9a-z](\.[a-z]{2,6})?)$"; // DNS
            Conditions.Add(cndLengthMin);
            Conditions.Add(cndCharEnum);
            Conditions.Add(cndRegex);
            // other conditions may be added here
        }
	}
}
