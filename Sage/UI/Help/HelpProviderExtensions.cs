using System.Windows.Forms;

namespace Sage.UI.Help
{
	/// <summary>
	/// Shows the program's help topics.
	/// </summary>
	public static class HelpProviderExtensions
	{
		// show one topic of a compiled help file
		public static void ShowHelpPage( this HelpProvider provider, Control parent, string helpFile, string topic )
		{
			System.Windows.Forms.Help.ShowHelp( parent, helpFile, HelpNavigator.Topic, topic );
		}
	}
}
