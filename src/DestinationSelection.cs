using System;
using System.IO;
using System.Windows.Forms;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// A SimpleSelection with the folder the files go to (copy, move).
	/// </summary>
	public class DestinationSelection : SimpleSelection
	{
		private Panel destinationPanel;
		private Label destinationLabel;
		private TextBox destinationBox;
		private Button browseButton;

		private IValidator destinationValidator;
		private string destAutoCompleteCategoryName;

		public DestinationSelection()
		{
			InitializeComponent();
		}

		public string Destination
		{
			get { return destinationBox.Text; }
			set { destinationBox.Text = value; }
		}

		// asked of the destination folder; null accepts every folder
		public IValidator DestinationValidator
		{
			get { return destinationValidator; }
			set { destinationValidator = value; }
		}

		// the destination box offers the values saved under this category
		public string DestAutoCompleteCategoryName
		{
			get { return destAutoCompleteCategoryName; }
			set
			{
				destAutoCompleteCategoryName = value;
				if ( ! string.IsNullOrEmpty( value ) )
				{
					AutoComplete.Attach( destinationBox, value );
				}
			}
		}

		// something is checked and the destination is an existing folder the validator accepts;
		// each failing field is marked
		public override bool Valid
		{
			get
			{
				bool valid = base.Valid;
				return ( DestinationError() == null ) && valid;
			}
		}

		public override string ValidationError
		{
			get
			{
				if ( ! base.Valid )
				{
					return base.ValidationError;
				}
				return DestinationError() ?? "";
			}
		}

		public override void ClearValidationErrors()
		{
			base.ClearValidationErrors();
			errorProvider.SetError( destinationBox, "" );
		}

		public void SaveAutoComplete()
		{
			AutoComplete.Save( destinationBox, destAutoCompleteCategoryName );
		}

		// why the destination is refused, or null; the box is marked with it
		private string DestinationError()
		{
			string error = DestinationFolder.Error( Destination, destinationValidator );
			errorProvider.SetError( destinationBox, error ?? "" );
			return error;
		}

		private void browseButton_Click( object sender, EventArgs e )
		{
			DestinationFolder.Browse( this, destinationBox, "Select the destination folder." );
		}

		private void InitializeComponent()
		{
			this.destinationPanel = new Panel();
			this.destinationLabel = new Label();
			this.destinationBox = new TextBox();
			this.browseButton = new Button();
			this.destinationPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// destinationLabel
			// 
			this.destinationLabel.AutoSize = true;
			this.destinationLabel.Location = new System.Drawing.Point( 0, 11 );
			this.destinationLabel.Name = "destinationLabel";
			this.destinationLabel.TabIndex = 0;
			this.destinationLabel.Text = "Destination:";
			// 
			// destinationBox
			// 
			this.destinationBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.destinationBox.Location = new System.Drawing.Point( 80, 8 );
			this.destinationBox.Name = "destinationBox";
			this.destinationBox.Size = new System.Drawing.Size( 384, 20 );
			this.destinationBox.TabIndex = 1;
			// 
			// browseButton
			// 
			this.browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.browseButton.Location = new System.Drawing.Point( 496, 6 );
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size( 100, 24 );
			this.browseButton.TabIndex = 2;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new EventHandler( this.browseButton_Click );
			// 
			// destinationPanel
			// 
			// sized before its anchored children are added
			this.destinationPanel.Dock = DockStyle.Bottom;
			this.destinationPanel.Name = "destinationPanel";
			this.destinationPanel.Size = new System.Drawing.Size( 596, 36 );
			this.destinationPanel.TabIndex = 2;
			this.destinationPanel.Controls.Add( this.destinationLabel );
			this.destinationPanel.Controls.Add( this.destinationBox );
			this.destinationPanel.Controls.Add( this.browseButton );
			// 
			// DestinationSelection
			// 
			// added last, so it is docked below the buttons
			this.Controls.Add( this.destinationPanel );
			this.Name = "DestinationSelection";
			this.destinationPanel.ResumeLayout( false );
			this.destinationPanel.PerformLayout();
			this.ResumeLayout( false );
		}
	}
}
