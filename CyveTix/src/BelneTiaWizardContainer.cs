/*
 * Builds a fixed wizard frame whose header, content and button panels dock inside the control, and
 * forwards its buttons to the base class. Back and Next raise OnClickBack and OnClickNext, and
 * Cancel raises OnFinish with CloseApplication. The button art follows the Enabled state and
 * _isFinish. SetButtonImages reapplies it at construction, on each EnabledChanged of Back and
 * Next, and from SetFinishText. IxroTixWizardContainer adds a steps bar and an RTF footer, which
 * SetStep fills from each step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanriVo;
using NordaRix;

namespace CyveTix
{
	/// <summary>
	/// The wizard frame of the BelneTia brand: a title and description on top, the step in the
	/// content panel, and Back, Next (Finish on the last step) and Cancel below, drawn with the
	/// ImageResource.Belnetia art. Cancel finishes the wizard with CloseApplication.
	/// </summary>
	public class BelneTiaWizardContainer : BaseWizardContainer
	{
		private Panel pnlHeader;
		private Label lblTitle;
		private Label lblDescription;
		private Panel pnlContent;
		private Panel pnlButtons;
		private SeparatorLine ucSeparatorLine;
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;
		/// <summary>
		/// Set by SetFinishText; makes btnNext use the Finish art instead of the Next art.
		/// </summary>
		private bool _isFinish;

		public BelneTiaWizardContainer()
		{
			InitializeComponent();
			// Runs after InitializeComponent, once the buttons exist, because no EnabledChanged
			// fires for their initial state.
			SetButtonImages();
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BelneTiaWizardContainer));
			this.pnlHeader = new Panel();
			this.lblTitle = new Label();
			this.lblDescription = new Label();
			this.pnlContent = new Panel();
			this.pnlButtons = new Panel();
			this.ucSeparatorLine = new SeparatorLine();
			this.btnBack = new Button();
			this.btnNext = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.Size = new Size(718, 408);
			this.pnlHeader.BackColor = Color.White;
			this.pnlHeader.Dock = DockStyle.Top;
			this.pnlHeader.Size = new Size(718, 62);
			this.pnlHeader.Controls.Add(this.lblDescription);
			this.pnlHeader.Controls.Add(this.lblTitle);
			this.lblTitle.Font = new Font(this.Font.FontFamily, 10F, FontStyle.Bold);
			this.lblTitle.Location = new Point(14, 8);
			this.lblTitle.Size = new Size(680, 20);
			this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblDescription.Location = new Point(28, 30);
			this.lblDescription.Size = new Size(666, 30);
			this.lblDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlContent.Dock = DockStyle.Fill;
			this.pnlContent.BackColor = Color.Transparent;
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Size = new Size(718, 44);
			this.pnlButtons.BackColor = Color.Transparent;
			this.ucSeparatorLine.Dock = DockStyle.Top;
			this.ucSeparatorLine.Height = 4;
			this.btnBack.Text = resources.GetString("btnBack.Text");
			this.btnBack.Size = new Size(80, 25);
			this.btnBack.Location = new Point(440, 11);
			this.btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnBack.Click += new EventHandler(btnBack_Click);
			this.btnNext.Text = SR.Buttons.Next;
			this.btnNext.Size = new Size(80, 25);
			this.btnNext.Location = new Point(524, 11);
			this.btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnNext.Click += new EventHandler(btnNext_Click);
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.Size = new Size(80, 25);
			this.btnCancel.Location = new Point(616, 11);
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.Click += new EventHandler(btnCancel_Click);
			this.btnBack.EnabledChanged += new EventHandler(Button_EnabledChanged);
			this.btnNext.EnabledChanged += new EventHandler(Button_EnabledChanged);
			this.pnlButtons.Controls.AddRange(new Control[] { this.btnBack, this.btnNext, this.btnCancel, this.ucSeparatorLine });
			this.Controls.Add(this.pnlContent);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlHeader);
			this.BackgroundImage = ImageResource.Belnetia.Background;
			this.Name = "BelneTiaWizardContainer";
			this.ResumeLayout(false);
		}

		private void SetButtonImages()
		{
			btnBack.BackgroundImage = btnBack.Enabled ? ImageResource.Belnetia.ButtonBack_Normal : ImageResource.Belnetia.ButtonBack_Disabled;
			// Cancel is not watched for EnabledChanged, so it always shows its normal image.
			btnCancel.BackgroundImage = ImageResource.Belnetia.ButtonCancel_Normal;
			if (_isFinish)
				btnNext.BackgroundImage = btnNext.Enabled ? ImageResource.Belnetia.ButtonFinish_Normal : ImageResource.Belnetia.ButtonFinish_Disabled;
			else
				btnNext.BackgroundImage = btnNext.Enabled ? ImageResource.Belnetia.ButtonNext_Normal : ImageResource.Belnetia.ButtonNext_Disabled;
		}

		private void Button_EnabledChanged(object sender, EventArgs e)
		{
			SetButtonImages();
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			OnClickBack();
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			OnClickNext();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			OnFinish(FinishResult.CloseApplication);
		}

		/// <summary>
		/// Shows the step with its title and description.
		/// </summary>
		public override void SetStep(BaseWizardStep wizardStep)
		{
			base.SetStep(wizardStep);
			// Steps that are not ISOSWizardStep leave the previous title and description in place.
			ISOSWizardStep step = wizardStep as ISOSWizardStep;
			if (step != null)
			{
				TitleText = step.Title;
				DescriptionText = step.Desc;
			}
		}

		public override Panel ContainerPanel
		{
			get { return pnlContent; }
		}

		public override Button CancelButton
		{
			get { return btnCancel; }
		}

		public override Button BackButton
		{
			get { return btnBack; }
		}

		public override Button NextButton
		{
			get { return btnNext; }
		}

		public override string TitleText
		{
			set { lblTitle.Text = value; }
		}

		public override string DescriptionText
		{
			get { return lblDescription.Text; }
			set { lblDescription.Text = value; }
		}

		public override void SetFinishText(bool isFinish)
		{
			_isFinish = isFinish;
			btnNext.Text = isFinish ? SR.Buttons.Finish : SR.Buttons.Next;
			SetButtonImages();
		}

		public override void EnableFinish(bool enable)
		{
			// Changing Enabled raises Button_EnabledChanged, which switches the Finish or Next art
			// to its disabled or normal image.
			btnNext.Enabled = enable;
		}
	}

	/// <summary>
	/// The IxroTix frame: the BelneTia frame with the wizard's name and a bar of its steps on
	/// top, and the step's footer below it.
	/// </summary>
	public class IxroTixWizardContainer : BelneTiaWizardContainer
	{
		private IxroTixSteps ucIxroTixSteps;
		private RichTextBoxNotEdit rtbFooter;

		public IxroTixWizardContainer()
		{
			ucIxroTixSteps = new IxroTixSteps();
			ucIxroTixSteps.Dock = DockStyle.Top;
			ucIxroTixSteps.Height = 28;
			rtbFooter = new RichTextBoxNotEdit();
			rtbFooter.Dock = DockStyle.Bottom;
			rtbFooter.Height = 40;
			this.Controls.Add(rtbFooter);
			this.Controls.Add(ucIxroTixSteps);
			rtbFooter.BringToFront();
		}

		public IxroTixSteps UcIxroTixSteps
		{
			get { return ucIxroTixSteps; }
		}

		public string WizardName
		{
			// Writes the same label as TitleText, so a later SetStep with an ISOSWizardStep
			// replaces the name with the step's title.
			set { TitleText = value; }
		}

		public override void SetStep(BaseWizardStep wizardStep)
		{
			base.SetStep(wizardStep);
			IIxroTixWizardStep step = wizardStep as IIxroTixWizardStep;
			if (step != null)
			{
				// base.SetStep runs first, so the title, description and step content are set
				// before the bar and footer.
				ucIxroTixSteps.CurrentStep = step.StepIndex;
				rtbFooter.Rtf = step.Footer;
			}
		}
	}
}
