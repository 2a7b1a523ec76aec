/*
 * A Windows Forms control that paints one line, rectangle or ellipse. Each appearance setter
 * stores its value and calls Invalidate, so the next paint uses it. ResizeRedraw also triggers a
 * repaint when the control is resized. OnPaint builds a pen and brush from the current fields,
 * computes inset bounds and draws by shape type.
 */
using SysExWinMM;
using System.Drawing;
using System.Windows.Forms;

namespace SysExWinMM
{
    public class ShapeControl : Control
    {
        private ShapeType shape = ShapeType.Rectangle;

        [System.ComponentModel.Category("Appearance")]
        public ShapeType Shape
        {
            get => shape;
            set
            {
                shape = value;
                Invalidate();
            }
        }

        private Color lineColor = Color.Black;
        [System.ComponentModel.Category("Appearance")]
        public Color LineColor
        {
            get => lineColor;
            set
            {
                lineColor = value;
                Invalidate();
            }
        }

        private Color fillColor = Color.Transparent;
        [System.ComponentModel.Category("Appearance")]
        public Color FillColor
        {
            get => fillColor;
            set
            {
                fillColor = value;
                Invalidate();
            }
        }

        private int lineWidth = 2;
        [System.ComponentModel.Category("Appearance")]
        public int LineWidth
        {
            get => lineWidth;
            set
            {
                lineWidth = value;
                Invalidate();
            }
        }

        public ShapeControl()
        {
            // UserPaint makes the control draw itself. AllPaintingInWmPaint and
            // OptimizedDoubleBuffer skip the separate background erase and paint off-screen, which
            // avoids flicker.
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = Color.White;
            Size = new Size(100, 50);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // The pen and brush are rebuilt on every paint and disposed when it ends.
            using (Pen pen = new Pen(lineColor, lineWidth))
            using (Brush fill = new SolidBrush(fillColor))
            {
                // Inset by lineWidth on each side so the stroke stays inside the control, e.g.
                // 100x50 with width 2 gives (2, 2, 96, 46).
                Rectangle bounds = new Rectangle(lineWidth, lineWidth, Width - lineWidth * 2, Height - lineWidth * 2);

                switch (shape)
                {
                    case ShapeType.Line:
                        // A line ignores the inset bounds and spans the full width at mid-height,
                        // e.g. y = 25 for height 50.
                        g.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                        break;
                    case ShapeType.Rectangle:
                        // Fill is drawn first so the outline paints over its edge.
                        if (fillColor != Color.Transparent) g.FillRectangle(fill, bounds);
                        g.DrawRectangle(pen, bounds);
                        break;
                    case ShapeType.Ellipse:
                        if (fillColor != Color.Transparent) g.FillEllipse(fill, bounds);
                        g.DrawEllipse(pen, bounds);
                        break;
                }
            }
        }
    }
}
