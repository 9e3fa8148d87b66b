using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.Data.File;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// The execution page: what the operation will do, and a progress bar while it runs.
	/// </summary>
	public class Execution : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Label summaryLabel;
		private ProgressBar progressBar;
		private Timer progressTimer;

		private Operation currentOperation;

		public Execution()
		{
			InitializeComponent();
		}

		// the operation shown; null hides the progress bar
		public Operation CurrentOperation
		{
			get { return currentOperation; }
			set
			{
				currentOperation = value;
				if ( currentOperation == null )
				{
					progressTimer.Stop();
					progressBar.Visible = false;
				}
			}
		}

		public string Summary
		{
			get { return summaryLabel.Text; }
			set { summaryLabel.Text = value; }
		}

		// show the progress bar running while the operation executes
		public void EnableProgress()
		{
			progressBar.Value = 0;
			progressBar.Visible = true;
			progressTimer.Start();
		}

		// the bar runs round while the operation runs (Mono draws no Marquee style)
		private void progressTimer_Tick( object sender, EventArgs e )
		{
			progressBar.Value = ( progressBar.Value + 5 ) % ( progressBar.Maximum + 1 );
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
			this.summaryLabel = new Label();
			this.progressBar = new ProgressBar();
			this.progressTimer = new Timer( this.components );
			this.SuspendLayout();
			// 
			// summaryLabel
			// 
			this.summaryLabel.Dock = DockStyle.Fill;
			this.summaryLabel.Name = "summaryLabel";
			this.summaryLabel.Padding = new Padding( 0, 8, 0, 0 );
			// 
			// progressBar
			// 
			this.progressBar.Dock = DockStyle.Bottom;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size( 618, 20 );
			this.progressBar.Visible = false;
			// 
			// progressTimer
			// 
			this.progressTimer.Interval = 100;
			this.progressTimer.Tick += new EventHandler( this.progressTimer_Tick );
			// 
			// Execution
			// 
			this.Controls.Add( this.summaryLabel );
			this.Controls.Add( this.progressBar );
			this.Name = "Execution";
			this.Size = new Size( 618, 321 );
			this.ResumeLayout( false );
		}
	}
}
