// A stand-in for the Syncfusion Windows Forms tools (paid, not served here), written from
// MainForm's use of it: one page of the wizard.
using System;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A page of a WizardControl: its banner Title and Description, the pages Next and Back lead
	/// to, and the state of the wizard's buttons while it is selected. A change to any of these
	/// raises Changed, so the wizard shows it at once.
	/// </summary>
	public class WizardControlPage : GradientPanel
	{
		private string title = string.Empty;
		private string description = string.Empty;
		private bool backEnabled = true;
		private bool backVisible = true;
		private bool nextEnabled = true;
		private bool nextVisible = true;
		private bool cancelEnabled = true;
		private bool cancelVisible = true;
		private bool finishEnabled = true;
		private bool finishVisible = true;
		private bool cancelOverFinish = true;
		private bool fullPage;
		private string layoutName = string.Empty;

		/// <summary>
		/// Raised each time the wizard selects the page.
		/// </summary>
		public event EventHandler PageLoad;

		/// <summary>
		/// Raised by [Next] once ValidatePage has passed, before NextPage is read.
		/// </summary>
		public event EventHandler NextClick;

		/// <summary>
		/// Raised by [Back] before PreviousPage is read.
		/// </summary>
		public event EventHandler BackClick;

		/// <summary>
		/// Raised by [Next] (and by [Back] when the wizard asks); cancelling keeps the page.
		/// </summary>
		public event CancelEventHandler ValidatePage;

		// Raised when the title, the description or a button flag changes
		internal event EventHandler Changed;

		public WizardControlPage( IContainer container )
		{
			if ( container != null )
			{
				container.Add( this );
			}
		}

		public string Title
		{
			get { return title; }
			set { title = value; OnChanged(); }
		}

		public string Description
		{
			get { return description; }
			set { description = value; OnChanged(); }
		}

		/// <summary>
		/// The page [Next] leads to; null for the next one in the wizard's WizardPages.
		/// </summary>
		public WizardControlPage NextPage { get; set; }

		/// <summary>
		/// The page [Back] leads to; null for the one before it in the wizard's WizardPages.
		/// </summary>
		public WizardControlPage PreviousPage { get; set; }

		public bool BackEnabled
		{
			get { return backEnabled; }
			set { backEnabled = value; OnChanged(); }
		}

		public bool BackVisible
		{
			get { return backVisible; }
			set { backVisible = value; OnChanged(); }
		}

		public bool NextEnabled
		{
			get { return nextEnabled; }
			set { nextEnabled = value; OnChanged(); }
		}

		public bool NextVisible
		{
			get { return nextVisible; }
			set { nextVisible = value; OnChanged(); }
		}

		public bool CancelEnabled
		{
			get { return cancelEnabled; }
			set { cancelEnabled = value; OnChanged(); }
		}

		public bool CancelVisible
		{
			get { return cancelVisible; }
			set { cancelVisible = value; OnChanged(); }
		}

		public bool FinishEnabled
		{
			get { return finishEnabled; }
			set { finishEnabled = value; OnChanged(); }
		}

		public bool FinishVisible
		{
			get { return finishVisible; }
			set { finishVisible = value; OnChanged(); }
		}

		/// <summary>
		/// Whether [Cancel] is drawn over [Finish] when both are shown in one place. The wizard
		/// here keeps each in its own place, so this is only kept.
		/// </summary>
		public bool CancelOverFinish
		{
			get { return cancelOverFinish; }
			set { cancelOverFinish = value; }
		}

		/// <summary>
		/// Whether the page also covers the banner. The wizard here always shows the banner, so
		/// this is only kept.
		/// </summary>
		public bool FullPage
		{
			get { return fullPage; }
			set { fullPage = value; }
		}

		/// <summary>
		/// The page's name in the wizard's designer layout.
		/// </summary>
		public string LayoutName
		{
			get { return layoutName; }
			set { layoutName = value; }
		}

		public override void EndInit()
		{
			base.EndInit();
			OnChanged();
		}

		internal void RaisePageLoad()
		{
			if ( PageLoad != null )
			{
				PageLoad( this, EventArgs.Empty );
			}
		}

		internal void RaiseNextClick()
		{
			if ( NextClick != null )
			{
				NextClick( this, EventArgs.Empty );
			}
		}

		internal void RaiseBackClick()
		{
			if ( BackClick != null )
			{
				BackClick( this, EventArgs.Empty );
			}
		}

		// True when a handler cancelled
		internal bool RaiseValidatePage()
		{
			CancelEventArgs e = new CancelEventArgs();
			if ( ValidatePage != null )
			{
				ValidatePage( this, e );
			}
			return e.Cancel;
		}

		private void OnChanged()
		{
			if ( ! Initializing && Changed != null )
			{
				Changed( this, EventArgs.Empty );
			}
		}
	}
}
