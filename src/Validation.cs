using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The validation page: the progress of the validation run and the conditions it finds.
	/// The operation's events come from the worker thread and are moved to the UI thread.
	/// </summary>
	public class Validation : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Label statusLabel;
		private ProgressBar progressBar;
		private Timer progressTimer;
		private ListView conditionList;
		private ColumnHeader fileColumn;
		private ColumnHeader conditionColumn;

		private Operation currentOperation;

		public Validation()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The operation being validated. Setting an operation clears the list and starts the
		/// progress bar; null stops it.
		/// </summary>
		public Operation CurrentOperation
		{
			get { return currentOperation; }
			set
			{
				if ( currentOperation != null )
				{
					currentOperation.ConditionValidation -= new ConditionValidationHandler( this.operation_ConditionValidation );
					currentOperation.InvokeComplete -= new EventHandler( this.operation_InvokeComplete );
				}

				currentOperation = value;

				if ( currentOperation != null )
				{
					// the handle is needed to move the worker thread's events here
					if ( ! IsHandleCreated )
					{
						CreateHandle();
					}

					conditionList.Items.Clear();
					statusLabel.Text = "Validating the files...";
					progressBar.Value = 0;
					progressTimer.Start();

					currentOperation.ConditionValidation += new ConditionValidationHandler( this.operation_ConditionValidation );
					currentOperation.InvokeComplete += new EventHandler( this.operation_InvokeComplete );
				}
				else
				{
					progressTimer.Stop();
				}
			}
		}

		// raised from the worker thread
		private void operation_ConditionValidation( object sender, ConditionValidationEventArgs args )
		{
			PostToUI( new ConditionValidationHandler( this.AddCondition ), sender, args );
		}

		// raised from the worker thread
		private void operation_InvokeComplete( object sender, EventArgs e )
		{
			PostToUI( new EventHandler( this.ValidationComplete ), sender, e );
		}

		private void PostToUI( Delegate method, object sender, EventArgs e )
		{
			if ( IsHandleCreated )
			{
				try
				{
					BeginInvoke( method, new object[] { sender, e } );
				}
				catch ( InvalidOperationException )
				{
					// the handle went away while the form closed
				}
			}
		}

		private void AddCondition( object sender, ConditionValidationEventArgs args )
		{
			// a late event of an operation no longer shown
			if ( sender != currentOperation )
			{
				return;
			}

			// NoSpace and Validated are conditions of the whole operation
			string file = ( args.Node != null ) ? args.Node.Path : ( args.Condition == OpConditions.NoSpace ) ? "Destination drive" : "Operation";
			ListViewItem item = new ListViewItem( new string[] { file, ConditionText( args.Condition ) } );
			item.Tag = args.Node;
			conditionList.Items.Add( item );
		}

		private void ValidationComplete( object sender, EventArgs e )
		{
			if ( sender != currentOperation )
			{
				return;
			}

			progressTimer.Stop();
			progressBar.Value = progressBar.Maximum;
			statusLabel.Text = string.Format( "Validation complete. {0} condition(s) found. Click [Next] to continue.", conditionList.Items.Count );
		}

		// the bar runs round while the validation runs (Mono draws no Marquee style)
		private void progressTimer_Tick( object sender, EventArgs e )
		{
			progressBar.Value = ( progressBar.Value + 5 ) % ( progressBar.Maximum + 1 );
		}

		private static string ConditionText( OpConditions condition )
		{
			switch ( condition )
			{
				case OpConditions.Corrupt:
					return "Incomplete data file";
				case OpConditions.Overwrite:
					return "Already exists";
				case OpConditions.NoSpace:
					return "Not enough free space";
				case OpConditions.Locked:
					return "In use";
				case OpConditions.Validated:
					return "The validation stopped on an error";
				default:
					return condition.ToString();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.statusLabel = new Label();
			this.progressBar = new ProgressBar();
			this.progressTimer = new Timer( this.components );
			this.conditionList = new ListView();
			this.fileColumn = new ColumnHeader();
			this.conditionColumn = new ColumnHeader();
			this.SuspendLayout();
			// 
			// statusLabel
			// 
			this.statusLabel.Dock = DockStyle.Top;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new Size( 618, 24 );
			this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// progressBar
			// 
			this.progressBar.Dock = DockStyle.Top;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size( 618, 20 );
			// 
			// progressTimer
			// 
			this.progressTimer.Interval = 100;
			this.progressTimer.Tick += new EventHandler( this.progressTimer_Tick );
			// 
			// conditionList
			// 
			this.fileColumn.Text = "File";
			this.fileColumn.Width = 440;
			this.conditionColumn.Text = "Condition";
			this.conditionColumn.Width = 150;
			this.conditionList.Columns.AddRange( new ColumnHeader[] { this.fileColumn, this.conditionColumn } );
			this.conditionList.Dock = DockStyle.Fill;
			this.conditionList.FullRowSelect = true;
			this.conditionList.HideSelection = false;
			this.conditionList.Name = "conditionList";
			this.conditionList.View = View.Details;
			// 
			// Validation
			// 
			this.Controls.Add( this.conditionList );
			this.Controls.Add( this.progressBar );
			this.Controls.Add( this.statusLabel );
			this.Name = "Validation";
			this.Size = new Size( 618, 321 );
			this.ResumeLayout( false );
		}
	}
}
