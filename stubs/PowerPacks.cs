// Stand-in for Microsoft.VisualBasic.PowerPacks (no registry here serves it): only the members
// frmGalrovoImage uses. A ShapeContainer draws its shapes' outlines over its Parent control and
// redraws them when a shape changes; it leaves the Parent's mouse events to the Parent.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// Unlike the real ShapeContainer, which is itself a control, this is a plain class that only
    /// hooks its Parent's Paint event.
    /// </summary>
    public class ShapeContainer : IDisposable
    {
        private readonly List<RectangleShape> _shapes = new List<RectangleShape>();
        private Control _parent;

        public Control Parent
        {
            get { return _parent; }
            set
            {
                if (_parent == value)
                {
                    return;
                }
                if (_parent != null)
                {
                    _parent.Paint -= OnParentPaint;
                }
                Invalidate();
                _parent = value;
                if (_parent != null)
                {
                    _parent.Paint += OnParentPaint;
                }
                Invalidate();
            }
        }

        internal void Add(RectangleShape shape)
        {
            _shapes.Add(shape);
            Invalidate();
        }

        internal void Remove(RectangleShape shape)
        {
            _shapes.Remove(shape);
            Invalidate();
        }

        internal void Invalidate()
        {
            _parent?.Invalidate();
        }

        private void OnParentPaint(object sender, PaintEventArgs e)
        {
            foreach (var shape in _shapes)
            {
                // Always a one-pixel black outline with no fill. The real RectangleShape draws
                // with its own border and fill settings.
                e.Graphics.DrawRectangle(Pens.Black, shape.Left, shape.Top, shape.Width, shape.Height);
            }
        }

        public void Dispose()
        {
            Parent = null;
        }
    }

    public class RectangleShape
    {
        private ShapeContainer _parent;
        private int _top, _left, _width, _height;

        public ShapeContainer Parent
        {
            get { return _parent; }
            set
            {
                _parent?.Remove(this);
                _parent = value;
                _parent?.Add(this);
            }
        }

        public int Top { get { return _top; } set { _top = value; _parent?.Invalidate(); } }
        public int Left { get { return _left; } set { _left = value; _parent?.Invalidate(); } }
        public int Width { get { return _width; } set { _width = value; _parent?.Invalidate(); } }
        public int Height { get { return _height; } set { _height = value; _parent?.Invalidate(); } }
    }
}
