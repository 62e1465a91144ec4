/*
 * Tests NordaRix's UI pieces: VALSAFENMessageBox's buttons and returned result, ValidationSummary
 * over a ValidatedTextBox, TextChanged on that box, and the input and validation conditions on
 * their own.
 */
using System;
using System.Windows.Forms;
using NordaRix;
using NordaRix.ValidatorControls;
using NordaRix.ValidatorControls.ConcreteConditions;
using Xunit;

namespace Tests
{
	public class NordaRixTests
	{
		[Fact]
		public void MessageBoxShowsTextWithChosenButtonsAndReturnsPressedOne()
		{
			string shownText = null, caption = null;
			bool yesNoVisible = false, okVisible = true;
			// This callback runs while Show blocks on the modal box. It reads what is displayed
			// and then presses No, which ends Show with that result.
			UiHelper.OnForm<VALSAFENMessageBox>(box =>
			{
				caption = box.Text;
				shownText = UiHelper.Find(box, "lblTextMessage").Text;
				yesNoVisible = UiHelper.Find(box, "pnlYesNo").Visible;
				okVisible = UiHelper.Find(box, "pnlOK").Visible;
				((Button)UiHelper.Find(box, "btnYesNo_No")).PerformClick();
			});
			DialogResult result = VALSAFENMessageBox.Show(null, "Delete the files?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			Assert.Equal(DialogResult.No, result);
			Assert.Equal("Delete the files?", shownText);
			Assert.Equal("Question", caption);
			Assert.True(yesNoVisible);
			// With YesNo buttons, only the yes/no panel is shown and the OK panel stays hidden.
			Assert.False(okVisible);
		}

		[Fact]
		public void ValidationSummaryRefusesABadFieldAndNamesIt()
		{
			using (Form form = new Form())
			{
				ValidatedTextBox name = new ValidatedTextBox();
				name.ValidatingName = "Schedule name";
				name.InputCondition = new FilenameInputCondition();
				name.ValidatingCondition = new FilenameValidateCondition();
				form.Controls.Add(name);
				ValidationSummary summary = new ValidationSummary();
				// The summary checks the validated controls inside ContainerControl, here the
				// form.
				summary.ContainerControl = form;
				form.Show();

				string message = null;
				// The refusal is reported in a box whose text is captured. The box names the field
				// by its ValidatingName.
				UiHelper.AnswerOk(text => message = text);
				// The colon makes this value fail the file-name condition.
				name.Text = "bad:name";
				Assert.False(summary.IsValid());
				Assert.Contains("Schedule name", message);

				name.Text = "Weekly";
				Assert.True(summary.IsValid());
			}
		}

		[Fact]
		public void TextBoxRaisesTextChangedWhenItsTextChanges()
		{
			ValidatedTextBox box = new ValidatedTextBox();
			int changes = 0;
			box.TextChanged += delegate { changes++; };
			box.Text = "abc";
			// Setting Text once raises exactly one TextChanged.
			Assert.Equal(1, changes);
		}

		[Fact]
		public void ConditionsRefuseWhatTheirRulesForbid()
		{
			Assert.False(new DigitInputCondition().IsValidChar('x'));
			Assert.True(new DigitInputCondition().IsValidChar('7'));

			LengthMaxCondition max = new LengthMaxCondition();
			max.MaxLength = 3;
			Assert.True(max.IsValidAll("abc"));
			Assert.False(max.IsValidAll("abcd"));
			// The first error for a value that is too long includes the limit, 3.
			Assert.Contains("3", max.GetErrors("abcd")[0]);

			Assert.False(new EmailValidateCondition().IsValidAll("user!example.com"));
			// Both an address without @ and one with @ but no dot after it are refused.
			Assert.False(new EmailValidateCondition().IsValidAll("a@b"));
			Assert.True(new EmailValidateCondition().IsValidAll("user@example.com"));
		}
	}
}
