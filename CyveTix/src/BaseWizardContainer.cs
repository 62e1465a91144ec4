/*
 * Defines the wizard host contract as a UserControl. Its button, panel and text members throw
 * NotImplementedException until a subclass overrides them. It raises ClickNext, ClickBack and
 * Finish events through its On methods. SetStep swaps the single visible step into ContainerPanel,
 * and FinishResult names how a wizard ended. Every command key is first reported through
 * OnProcessCmdKey before normal processing.
 */
using System;
using System.Windows.Forms;

namespace CyveTix
{
	public enum FinishResult
	{
		Active,
		Skip,
		Finish,
		CloseApplication,
		GoToClassicView,
		GoToHomePage,
		/// <summary>
		/// Cancel and Home share the values of CloseApplication and GoToHomePage, so a switch
		/// cannot list both names of either pair as case labels.
		/// </summary>
		Cancel = CloseApplication,
		Home = GoToHomePage
	}

	public delegate void FinishWizardEventHandler(object sender, FinishWizardEventArgs args);

	public class BaseWizardContainer : UserControl
	{
		private System.ComponentModel.Container components = null;

		public event System.EventHandler				ClickNext;
		public event System.EventHandler				ClickBack;
		public event FinishWizardEventHandler			Finish;
		public delegate	void							ProcessCmdKeyEventHandler(object sender, ProcessCmdKeyEventArgs args);
		public event ProcessCmdKeyEventHandler			OnProcessCmdKey;

		//---------------------------------------------------------------------
		public class ProcessCmdKeyEventArgs :  System.EventArgs
		{
			private		Message		_msg;
			private		Keys		_keyData;
			private		bool		_alt;

			//-----------------------------------------------------------------
			public ProcessCmdKeyEventArgs(Message msg, Keys keyData)
			{
				_msg = msg;
				_keyData = keyData;
				// Bit 29 of a key message's LParam is the context code, set while Alt is held. For
				// example, an LParam of 0x20380001 yields true.
				_alt = ((long)msg.LParam & 0x20000000) == 0x20000000 ;
			}
	
			//-----------------------------------------------------------------
			public Message Msg
			{
				get { return _msg; }
			}
	
			//-----------------------------------------------------------------
			public Keys KeyData
			{
				get { return _keyData; }
			}
	
			//-----------------------------------------------------------------
			public bool Alt
			{
				get { return _alt; }
			}
		}


		//-----------------------------------------------------------------
		protected virtual void OnClickNext()
		{
			// Each raiser does nothing when no handler is attached.
			if (ClickNext != null)
				ClickNext(this, System.EventArgs.Empty);
		}

		//-----------------------------------------------------------------
		// use in inheritor classes
		internal virtual void OnClickBack()
		{
			if(ClickBack != null)
				ClickBack(this, System.EventArgs.Empty);
		}

		//-----------------------------------------------------------------
		protected virtual void OnFinish(FinishResult result)
		{
			if(Finish != null)
				Finish(this, new FinishWizardEventArgs(result));
		}

		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual void SetStep(BaseWizardStep wizardStep)
		{
			// Clearing first leaves at most one step in the panel. If Add throws
			// ArgumentException, the error is logged and the panel stays empty. A subclass must
			// override ContainerPanel, or this line throws.
			ContainerPanel.Controls.Clear();
			try
			{
				ContainerPanel.Controls.Add(wizardStep);
				wizardStep.Dock = DockStyle.Fill;
			}
			catch(ArgumentException ex)
			{
				LanriVo.SysLog.LogError(ex, String.Format("GoToStep({0})", wizardStep));
			}
		}

		//-----------------------------------------------------------------
		public virtual void EnableFinish(bool enable)
		{
		}

		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual void SetFinishText(bool isFinish)
		{
        	// Unlike EnableFinish, which does nothing by default, this throws unless a subclass
        	// overrides it.
        	throw new NotImplementedException("Pure virtual method SetFinishText");
		}

		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual System.Windows.Forms.Panel ContainerPanel 
		{ 
			get { throw new NotImplementedException("Pure virtual properties get_ContainerPanel"); }
		}

		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual System.Windows.Forms.Button CancelButton
		{ 
			get { throw new NotImplementedException("Pure virtual properties get_CancelButton"); }
		}

		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual System.Windows.Forms.Button BackButton 
		{ 
			get 
			{ 
				throw new NotImplementedException("Pure virtual properties get_BackButton"); 
			}
		}

		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual System.Windows.Forms.Button NextButton
		{
			get { throw new NotImplementedException("Pure virtual properties get_NextButton"); }
		}

		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual string TitleText
		{
			set { throw new NotImplementedException("Pure virtual properties get_TitleText"); }
		}


		//-----------------------------------------------------------------
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
		public virtual string DescriptionText 
		{ 
			get { throw new NotImplementedException("Pure virtual properties get_DescriptionText"); }

			set { throw new NotImplementedException("Pure virtual properties set_DescriptionText"); }
		}


		//-----------------------------------------------------------------
		public void SetNextFocus()
		{
			// Focus goes to Next only if it is both enabled and visible, otherwise to the panel.
			// Both members must be overridden, or this throws.
			if(NextButton.Enabled && NextButton.Visible)
				NextButton.Focus();
			else
				ContainerPanel.Focus();
		}

		//-----------------------------------------------------------------
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (OnProcessCmdKey != null)
				OnProcessCmdKey(this, new ProcessCmdKeyEventArgs(msg, keyData));
			// Handlers only observe the key. The base result is returned whatever they do, so they
			// cannot consume it.
			return base.ProcessCmdKey(ref msg, keyData);
		}


		//-----------------------------------------------------------------
		public BaseWizardContainer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		//-----------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Runs from the base constructor before any subclass constructor body, so subclasses that
		/// set the same properties from their own resources overwrite these values.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseWizardContainer));

			this.AccessibleDescription = ((System.String)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((System.String)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((System.Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((System.Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BaseWizardContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion
	}
}
