// A stand-in for the Syncfusion Windows Forms tools (paid, not served here), written from
// MainForm's use of it: the layout of the operation page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Lays the participating children of its ContainerControl out in a grid of equal cells,
	/// in the order of the container's Controls, row by row. Each child fills its cell, but is
	/// never made smaller than its minimum size.
	/// </summary>
	public class GridLayout : Component, ISupportInitialize
	{
		private Control containerControl;
		private int columns = 1;
		private int rows = 0;
		private int bottomMargin;
		private Dictionary<Control, Size> minimumSizes = new Dictionary<Control, Size>();
		private Dictionary<Control, Size> preferredSizes = new Dictionary<Control, Size>();
		private Dictionary<Control, bool> participants = new Dictionary<Control, bool>();
		private bool initializing;

		public GridLayout( IContainer container )
		{
			if ( container != null )
			{
				container.Add( this );
			}
		}

		/// <summary>
		/// The control whose children are laid out, each time it lays itself out.
		/// </summary>
		public Control ContainerControl
		{
			get { return containerControl; }
			set
			{
				if ( containerControl != null )
				{
					containerControl.Layout -= new LayoutEventHandler( this.ContainerControl_Layout );
				}
				containerControl = value;
				if ( containerControl != null )
				{
					containerControl.Layout += new LayoutEventHandler( this.ContainerControl_Layout );
				}
				Relayout();
			}
		}

		/// <summary>
		/// The number of columns; 0 makes as many as the children need.
		/// </summary>
		public int Columns
		{
			get { return columns; }
			set
			{
				columns = Math.Max( 0, value );
				Relayout();
			}
		}

		/// <summary>
		/// The number of rows; 0 makes as many as the children need.
		/// </summary>
		public int Rows
		{
			get { return rows; }
			set
			{
				rows = Math.Max( 0, value );
				Relayout();
			}
		}

		/// <summary>
		/// The space left free below the grid.
		/// </summary>
		public int BottomMargin
		{
			get { return bottomMargin; }
			set
			{
				bottomMargin = Math.Max( 0, value );
				Relayout();
			}
		}

		/// <summary>
		/// The smallest size the child is given, even when its cell is smaller.
		/// </summary>
		public void SetMinimumSize( Control control, Size size )
		{
			minimumSizes[ control ] = size;
			Relayout();
		}

		/// <summary>
		/// The size the child keeps while the container has no room at all (a zero size
		/// container, as when it is minimized), so it is not squeezed to nothing.
		/// </summary>
		public void SetPreferredSize( Control control, Size size )
		{
			preferredSizes[ control ] = size;
			Relayout();
		}

		/// <summary>
		/// Whether the child is laid out; a child never set takes part.
		/// </summary>
		public void SetParticipateInLayout( Control control, bool participate )
		{
			participants[ control ] = participate;
			Relayout();
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Relayout();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				ContainerControl = null;
			}
			base.Dispose( disposing );
		}

		// Ask the container to lay itself out again, which raises its Layout event
		private void Relayout()
		{
			if ( ! initializing && containerControl != null )
			{
				containerControl.PerformLayout();
			}
		}

		private void ContainerControl_Layout( object sender, LayoutEventArgs e )
		{
			if ( initializing )
			{
				return;
			}

			List<Control> children = new List<Control>();
			foreach ( Control child in containerControl.Controls )
			{
				bool participate;
				if ( ! participants.TryGetValue( child, out participate ) || participate )
				{
					children.Add( child );
				}
			}
			if ( children.Count == 0 )
			{
				return;
			}

			// with both counts 0 the children go in one column; a fixed count of rows that is too
			// small for the children gets more rows
			int columnCount = columns;
			int rowCount = rows;
			if ( columnCount == 0 )
			{
				columnCount = ( rowCount == 0 ) ? 1 : ( children.Count + rowCount - 1 ) / rowCount;
			}
			rowCount = Math.Max( rowCount, ( children.Count + columnCount - 1 ) / columnCount );

			Rectangle area = containerControl.DisplayRectangle;
			area.Height = Math.Max( 0, area.Height - bottomMargin );
			int cellWidth = area.Width / columnCount;
			int cellHeight = area.Height / rowCount;

			for ( int i = 0; i < children.Count; i++ )
			{
				Control child = children[ i ];
				Size size = new Size( cellWidth, cellHeight );
				Size preferred;
				if ( ( area.Width == 0 || area.Height == 0 ) && preferredSizes.TryGetValue( child, out preferred ) )
				{
					size = preferred;
				}
				Size minimum;
				if ( minimumSizes.TryGetValue( child, out minimum ) )
				{
					size = new Size( Math.Max( size.Width, minimum.Width ), Math.Max( size.Height, minimum.Height ) );
				}

				Rectangle bounds = new Rectangle( area.X + ( i % columnCount ) * cellWidth, area.Y + ( i / columnCount ) * cellHeight, size.Width, size.Height );
				if ( child.Bounds != bounds )
				{
					child.Bounds = bounds;
				}
			}
		}
	}
}
