/*
 * Defines combinable bit-flag character classes and a two-value equality choice.
 */
using System;

namespace NordaRix.ValidatorControls
{
	#region Enums

	[Flags()]
	public enum AllowedSymbols
	{
		EnLetters = 1,
		NoEnLetters = 2,
		Letters = EnLetters|NoEnLetters,
		Digits = 4,
		Custom = 8,
		Other = 16,
		/// <summary>
		/// Any equals 31, with every flag set.
		/// </summary>
		Any = Letters|Digits|Custom|Other
	}

	public enum CompareOperation
	{
		Equal = 0,
		NotEqual = 1
	}
	#endregion
}
