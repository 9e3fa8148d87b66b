// A stand-in for the Syncfusion Windows Forms tools (paid, not served here), written from
// MainForm's use of it: the panel below the wizard's banner that holds its pages.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A Panel holding the wizard pages, each docked to fill it. Only the page the WizardControl
	/// selects is visible.
	/// </summary>
	public class WizardContainer : Panel
	{
		// Show the page and hide every other page
		internal void ShowPage( WizardControlPage page )
		{
			foreach ( Control control in Controls )
			{
				if ( control is WizardControlPage && control != page )
				{
					control.Visible = false;
				}
			}
			if ( page != null )
			{
				page.Dock = DockStyle.Fill;
				page.Visible = true;
				page.BringToFront();
			}
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );

			// a page stays hidden until it is selected
			if ( e.Control is WizardControlPage )
			{
				e.Control.Dock = DockStyle.Fill;
				e.Control.Visible = false;
			}
		}
	}
}
