using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// A user control placed on a tab page: it paints the themed tab-page background, so its
	/// transparent labels and group box show the page behind them.
	/// </summary>
	public class ThemedUserCtrl : UserControl
	{
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (Application.RenderWithVisualStyles)
				TabRenderer.DrawTabPage(e.Graphics, ClientRectangle);
			else
				base.OnPaintBackground(e);
		}
	}
}
