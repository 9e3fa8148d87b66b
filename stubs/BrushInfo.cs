// A stand-in for the Syncfusion Windows Forms tools (paid, not served here), written from
// MainForm's use of it: the brush a GradientPanel paints its background with.
using System.Drawing;

namespace Syncfusion.Drawing
{
	/// <summary>
	/// How a BrushInfo blends its two colours.
	/// </summary>
	public enum GradientStyle
	{
		// no gradient: the control's own BackColor is painted
		None,
		// the first colour on the left blending into the second on the right
		Horizontal
	}

	/// <summary>
	/// A background brush: a gradient style and its two colours. The empty BrushInfo paints
	/// nothing of its own, so the control's BackColor shows.
	/// </summary>
	public class BrushInfo
	{
		private GradientStyle gradientStyle;
		private Color foreColor;
		private Color backColor;

		public BrushInfo() : this( GradientStyle.None, Color.Empty, Color.Empty )
		{
		}

		public BrushInfo( GradientStyle gradientStyle, Color foreColor, Color backColor )
		{
			this.gradientStyle = gradientStyle;
			this.foreColor = foreColor;
			this.backColor = backColor;
		}

		internal GradientStyle GradientStyle
		{
			get { return gradientStyle; }
		}

		// the colour the gradient starts with
		internal Color ForeColor
		{
			get { return foreColor; }
		}

		// the colour the gradient ends with
		internal Color BackColor
		{
			get { return backColor; }
		}
	}
}
