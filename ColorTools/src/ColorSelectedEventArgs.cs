/*
 * Immutable event data that holds one System.Drawing.Color, set once in the constructor and
 * exposed only through a read-only property.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace ColorTools
{
    public class ColorSelectedEventArgs : EventArgs
    {
        private readonly Color _color;

        public ColorSelectedEventArgs(Color color)
        {
            _color = color;
        }

        public Color Color { get { return _color; } }
    }
}
