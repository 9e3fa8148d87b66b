// A stand-in for the Syncfusion Windows Forms tools (paid, not served here), written from
// MainForm's use of it: the wizard with its banner, page container and buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A wizard: a banner panel with the selected page's Title and Description, the container
	/// showing the selected page, and the Back, Next, Cancel, Finish and Help buttons, which
	/// follow the selected page's flags. [Next] validates the page and moves to its NextPage,
	/// [Back] moves to its PreviousPage; each page selected raises its PageLoad.
	/// </summary>
	public class WizardControl : UserControl, ISupportInitialize
	{
		private Button backButton;
		private Button nextButton;
		private Button cancelButton;
		private Button finishButton;
		private Button helpButton;
		private bool backButtonCausesValidation = true;
		private Control banner;
		private GradientPanel bannerPanel;
		private Label title;
		private Label description;
		private GridBagLayout gridBagLayout;
		private WizardContainer wizardPageContainer;
		private WizardControlPage[] wizardPages = new WizardControlPage[ 0 ];
		private WizardControlPage selectedPage;
		// whether the selected page's PageLoad has been raised
		private bool selectedPageLoaded;
		private bool initializing;
		// The size and the bounds of the parts as designed, taken at EndInit. The banner and
		// the page container then stretch with the wizard and the buttons keep to its bottom
		// right corner.
		private Size designSize = Size.Empty;
		private Dictionary<Control, Rectangle> designBounds = new Dictionary<Control, Rectangle>();

		/// <summary>
		/// Raised after [Next] has moved to another page.
		/// </summary>
		public event EventHandler Next;

		/// <summary>
		/// Raised after [Back] has moved to another page.
		/// </summary>
		public event EventHandler Back;

		/// <summary>
		/// Raised by [Help].
		/// </summary>
		public event EventHandler Help;

		public WizardControl()
		{
			backButton = CreateButton( "backButton", "< &Back" );
			nextButton = CreateButton( "nextButton", "&Next >" );
			cancelButton = CreateButton( "cancelButton", "Cancel" );
			finishButton = CreateButton( "finishButton", "&Finish" );
			helpButton = CreateButton( "helpButton", "&Help" );

			backButton.Click += new EventHandler( this.BackButton_Click );
			nextButton.Click += new EventHandler( this.NextButton_Click );
			helpButton.Click += new EventHandler( this.HelpButton_Click );

			gridBagLayout = new GridBagLayout();
			gridBagLayout.ContainerControl = this;
		}

		public Button BackButton
		{
			get { return backButton; }
		}

		public Button NextButton
		{
			get { return nextButton; }
		}

		public Button CancelButton
		{
			get { return cancelButton; }
		}

		public Button FinishButton
		{
			get { return finishButton; }
		}

		public Button HelpButton
		{
			get { return helpButton; }
		}

		/// <summary>
		/// Whether [Back] raises the page's ValidatePage first (and stays when it is cancelled).
		/// </summary>
		public bool BackButtonCausesValidation
		{
			get { return backButtonCausesValidation; }
			set { backButtonCausesValidation = value; }
		}

		/// <summary>
		/// A control shown in the banner panel besides the title and description; null for none.
		/// </summary>
		public Control Banner
		{
			get { return banner; }
			set
			{
				if ( banner != null && banner.Parent == bannerPanel && bannerPanel != null )
				{
					bannerPanel.Controls.Remove( banner );
				}
				banner = value;
				AttachBanner();
			}
		}

		/// <summary>
		/// The panel at the top holding the Title and Description labels.
		/// </summary>
		public GradientPanel BannerPanel
		{
			get { return bannerPanel; }
			set
			{
				bannerPanel = value;
				if ( bannerPanel != null && bannerPanel.Parent != this )
				{
					Controls.Add( bannerPanel );
				}
				AttachBanner();
			}
		}

		/// <summary>
		/// The banner label showing the selected page's Title.
		/// </summary>
		public Label Title
		{
			get { return title; }
			set { title = value; ApplySelectedPage(); }
		}

		/// <summary>
		/// The banner label showing the selected page's Description.
		/// </summary>
		public Label Description
		{
			get { return description; }
			set { description = value; ApplySelectedPage(); }
		}

		public GridBagLayout GridBagLayout
		{
			get { return gridBagLayout; }
		}

		/// <summary>
		/// The panel showing the selected page.
		/// </summary>
		public WizardContainer WizardPageContainer
		{
			get { return wizardPageContainer; }
			set
			{
				wizardPageContainer = value;
				if ( wizardPageContainer != null && wizardPageContainer.Parent != this )
				{
					Controls.Add( wizardPageContainer );
				}
				ShowSelectedPage();
			}
		}

		/// <summary>
		/// The pages in order; a page without NextPage or PreviousPage goes to its neighbour here.
		/// </summary>
		public WizardControlPage[] WizardPages
		{
			get { return wizardPages; }
			set { wizardPages = ( value != null ) ? value : new WizardControlPage[ 0 ]; }
		}

		/// <summary>
		/// The page shown. Setting it shows the page and raises its PageLoad (during
		/// initialization the page is shown at EndInit and loaded with the wizard).
		/// </summary>
		public WizardControlPage SelectedWizardPage
		{
			get { return selectedPage; }
			set { SelectPage( value ); }
		}

		public WizardControlPage SelectedPage
		{
			get { return selectedPage; }
		}

		/// <summary>
		/// Moves to the selected page's NextPage without its ValidatePage or NextClick, raising
		/// the new page's PageLoad.
		/// </summary>
		public void NextPage()
		{
			WizardControlPage next = FollowingPage( selectedPage, 1 );
			if ( next != null )
			{
				SelectPage( next );
			}
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;

			// the designed layout
			designSize = ClientSize;
			designBounds.Clear();
			foreach ( Control control in new Control[] { backButton, nextButton, cancelButton, finishButton, helpButton, bannerPanel, wizardPageContainer } )
			{
				if ( control != null )
				{
					designBounds[ control ] = control.Bounds;
				}
			}

			ShowSelectedPage();
		}

		protected override void OnLoad( EventArgs e )
		{
			// the page selected at start is loaded before the wizard's own Load handlers run
			if ( selectedPage != null && ! selectedPageLoaded )
			{
				selectedPageLoaded = true;
				selectedPage.RaisePageLoad();
			}
			base.OnLoad( e );
		}

		protected override void OnLayout( LayoutEventArgs e )
		{
			base.OnLayout( e );

			if ( designSize.IsEmpty )
			{
				return;
			}

			int dx = ClientSize.Width - designSize.Width;
			int dy = ClientSize.Height - designSize.Height;
			Stretch( bannerPanel, dx, 0 );
			Stretch( wizardPageContainer, dx, dy );
			Place( backButton, backButton, dx, dy );
			Place( nextButton, nextButton, dx, dy );
			Place( cancelButton, cancelButton, dx, dy );
			Place( helpButton, helpButton, dx, dy );

			// Finish and Next share a place: a Finish shown without Next takes Next's place
			bool finishInNextsPlace = ( selectedPage != null && selectedPage.FinishVisible && ! selectedPage.NextVisible );
			Place( finishButton, finishInNextsPlace ? nextButton : finishButton, dx, dy );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( selectedPage != null )
				{
					selectedPage.Changed -= new EventHandler( this.SelectedPage_Changed );
				}
				gridBagLayout.Dispose();
			}
			base.Dispose( disposing );
		}

		private Button CreateButton( string name, string text )
		{
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			button.Size = new Size( 75, 23 );
			button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			Controls.Add( button );
			return button;
		}

		private void AttachBanner()
		{
			if ( banner != null && bannerPanel != null && banner.Parent != bannerPanel )
			{
				bannerPanel.Controls.Add( banner );
			}
		}

		// The part at its designed bounds, grown by dx and dy
		private void Stretch( Control control, int dx, int dy )
		{
			Rectangle bounds;
			if ( control != null && designBounds.TryGetValue( control, out bounds ) )
			{
				PutAt( control, new Rectangle( bounds.X, bounds.Y, Math.Max( 0, bounds.Width + dx ), Math.Max( 0, bounds.Height + dy ) ) );
			}
		}

		// The control at the designed place of another, moved by dx and dy
		private void Place( Control control, Control place, int dx, int dy )
		{
			Rectangle bounds;
			if ( designBounds.TryGetValue( place, out bounds ) )
			{
				PutAt( control, new Rectangle( bounds.X + dx, bounds.Y + dy, bounds.Width, bounds.Height ) );
			}
		}

		private static void PutAt( Control control, Rectangle bounds )
		{
			if ( control.Bounds != bounds )
			{
				control.Bounds = bounds;
			}
		}

		// The page [Next] (step 1) or [Back] (step -1) leads to from the page
		private WizardControlPage FollowingPage( WizardControlPage page, int step )
		{
			if ( page == null )
			{
				return null;
			}

			WizardControlPage following = ( step > 0 ) ? page.NextPage : page.PreviousPage;
			if ( following == null )
			{
				int index = Array.IndexOf( wizardPages, page );
				if ( index >= 0 && index + step >= 0 && index + step < wizardPages.Length )
				{
					following = wizardPages[ index + step ];
				}
			}
			return following;
		}

		private void SelectPage( WizardControlPage page )
		{
			if ( selectedPage != null )
			{
				selectedPage.Changed -= new EventHandler( this.SelectedPage_Changed );
			}
			selectedPage = page;
			selectedPageLoaded = false;
			if ( selectedPage != null )
			{
				selectedPage.Changed += new EventHandler( this.SelectedPage_Changed );
			}

			if ( ! initializing )
			{
				ShowSelectedPage();
				if ( selectedPage != null )
				{
					selectedPageLoaded = true;
					selectedPage.RaisePageLoad();
				}
			}
		}

		// Show only the selected page in the container, and its title, description and buttons
		private void ShowSelectedPage()
		{
			if ( initializing )
			{
				return;
			}
			if ( wizardPageContainer != null )
			{
				wizardPageContainer.ShowPage( selectedPage );
			}
			ApplySelectedPage();
		}

		// Put the selected page's title, description and button flags on the wizard
		private void ApplySelectedPage()
		{
			if ( initializing || selectedPage == null )
			{
				return;
			}

			if ( title != null )
			{
				title.Text = selectedPage.Title;
				// the label is made as wide as its text, so a long title is not cut off
				title.Width = title.PreferredWidth;
			}
			if ( description != null )
			{
				description.Text = selectedPage.Description;
			}

			backButton.Enabled = selectedPage.BackEnabled;
			backButton.Visible = selectedPage.BackVisible;
			nextButton.Enabled = selectedPage.NextEnabled;
			nextButton.Visible = selectedPage.NextVisible;
			cancelButton.Enabled = selectedPage.CancelEnabled;
			cancelButton.Visible = selectedPage.CancelVisible;
			finishButton.Enabled = selectedPage.FinishEnabled;
			finishButton.Visible = selectedPage.FinishVisible;

			// Finish may move to Next's place
			PerformLayout();
		}

		private void SelectedPage_Changed( object sender, EventArgs e )
		{
			ApplySelectedPage();
		}

		private void NextButton_Click( object sender, EventArgs e )
		{
			WizardControlPage page = selectedPage;
			if ( page == null || page.RaiseValidatePage() )
			{
				return;
			}

			// NextClick handlers may point NextPage elsewhere, so it is read after them
			page.RaiseNextClick();
			WizardControlPage next = FollowingPage( page, 1 );
			if ( next == null )
			{
				return;
			}

			SelectPage( next );
			if ( Next != null )
			{
				Next( this, EventArgs.Empty );
			}
		}

		private void BackButton_Click( object sender, EventArgs e )
		{
			WizardControlPage page = selectedPage;
			if ( page == null || ( backButtonCausesValidation && page.RaiseValidatePage() ) )
			{
				return;
			}

			// BackClick handlers may point PreviousPage elsewhere, so it is read after them
			page.RaiseBackClick();
			WizardControlPage previous = FollowingPage( page, -1 );
			if ( previous == null )
			{
				return;
			}

			SelectPage( previous );
			if ( Back != null )
			{
				Back( this, EventArgs.Empty );
			}
		}

		private void HelpButton_Click( object sender, EventArgs e )
		{
			if ( Help != null )
			{
				Help( this, EventArgs.Empty );
			}
		}
	}
}
