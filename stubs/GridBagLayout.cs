// A stand-in for the Syncfusion Windows Forms tools (paid, not served here), written from
// MainForm's use of it: the layout manager a WizardControl carries.
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// The layout manager of a WizardControl. It only keeps its ContainerControl: the wizard
	/// here lays out its banner, page container and buttons itself.
	/// </summary>
	public class GridBagLayout : Component, ISupportInitialize
	{
		private Control containerControl;

		public Control ContainerControl
		{
			get { return containerControl; }
			set { containerControl = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
