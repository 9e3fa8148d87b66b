// A stand-in for the Syncfusion Windows Forms tools (paid, not served here), written from
// MainForm's use of it: the wizard's banner, and the base of each wizard page.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A Panel that paints its background with a BrushInfo and draws its own border in
	/// BorderColor.
	/// </summary>
	public class GradientPanel : Panel, ISupportInitialize
	{
		private BrushInfo backgroundColor = new BrushInfo();
		private Color borderColor = SystemColors.ControlDark;
		private BorderStyle borderStyle = BorderStyle.None;
		private bool initializing;

		public GradientPanel()
		{
			// the gradient is stretched over the whole panel, so it is repainted on every resize
			SetStyle( ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true );
		}

		/// <summary>
		/// The brush of the background. An empty BrushInfo leaves the BackColor.
		/// </summary>
		public BrushInfo BackgroundColor
		{
			get { return backgroundColor; }
			set
			{
				backgroundColor = ( value != null ) ? value : new BrushInfo();
				Invalidate();
			}
		}

		/// <summary>
		/// The colour of the border when BorderStyle is FixedSingle.
		/// </summary>
		public Color BorderColor
		{
			get { return borderColor; }
			set
			{
				borderColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The border, drawn by the panel itself (FixedSingle in BorderColor, Fixed3D sunken), so
		/// the Panel's own system border is never used.
		/// </summary>
		public new BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				Invalidate();
			}
		}

		// True between BeginInit and EndInit
		protected bool Initializing
		{
			get { return initializing; }
		}

		public virtual void BeginInit()
		{
			initializing = true;
		}

		public virtual void EndInit()
		{
			initializing = false;
			Invalidate();
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
			Rectangle bounds = ClientRectangle;
			// a LinearGradientBrush cannot be made for an empty rectangle
			if ( backgroundColor.GradientStyle == GradientStyle.None || bounds.Width <= 0 || bounds.Height <= 0 )
			{
				base.OnPaintBackground( e );
				return;
			}

			using ( LinearGradientBrush brush = new LinearGradientBrush( bounds, backgroundColor.ForeColor, backgroundColor.BackColor, LinearGradientMode.Horizontal ) )
			{
				e.Graphics.FillRectangle( brush, bounds );
			}
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );

			Rectangle bounds = ClientRectangle;
			if ( borderStyle == BorderStyle.FixedSingle )
			{
				using ( Pen pen = new Pen( borderColor ) )
				{
					e.Graphics.DrawRectangle( pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1 );
				}
			}
			else if ( borderStyle == BorderStyle.Fixed3D )
			{
				ControlPaint.DrawBorder3D( e.Graphics, bounds, Border3DStyle.Sunken );
			}
		}
	}
}
