/*
 * Declares contracts for a control that carries a condition and raises LossChar, and for reporting
 * validation errors.
 */
using System;
using System.Windows.Forms;
namespace NordaRix.ValidatorControls
{
	#region Interfaces

	public interface IFiltered
	{
		BaseCondition Condition {get; set;}
		Control Control {get;}
		event System.EventHandler LossChar;
	}

	public interface IValidated
	{
		string GetError();
		bool IsValid {get;}
		void ShowError();
		void HideError();
	}
	#endregion
}
