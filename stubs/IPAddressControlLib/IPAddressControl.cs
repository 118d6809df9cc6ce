// Stand-in for the third-party IPAddressControlLib (an IPv4 address box; no package registry serves it).
// Only the members that SyveTra-Pluto calls: four number fields (0-255) joined by dots, Text as a dotted quad
// ("..." when empty), ReadOnly, BorderStyle, AutoHeight, AllowInternalTab.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] _fields = new TextBox[4];
        private bool _autoHeight = true;

        public IPAddressControl()
        {
            base.BorderStyle = BorderStyle.Fixed3D;
            BackColor = SystemColors.Window;
            for (int i = 0; i < _fields.Length; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.KeyPress += Field_KeyPress;
                field.TextChanged += Field_TextChanged;
                _fields[i] = field;
                Controls.Add(field);
            }
            LayoutFields();
        }

        /// <summary>Tab moves between the four fields when true.</summary>
        public bool AllowInternalTab
        {
            get { return _fields[1].TabStop; }
            set { for (int i = 1; i < _fields.Length; i++) _fields[i].TabStop = value; }
        }

        /// <summary>Height follows the font when true.</summary>
        public bool AutoHeight
        {
            get { return _autoHeight; }
            set { _autoHeight = value; LayoutFields(); }
        }

        public bool ReadOnly
        {
            get { return _fields[0].ReadOnly; }
            set { foreach (TextBox field in _fields) field.ReadOnly = value; }
        }

        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>The address as a dotted quad; "..." when every field is empty.</summary>
        public override string Text
        {
            get { return string.Join(".", _fields.Select(f => f.Text)); }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < _fields.Length; i++)
                {
                    _fields[i].Text = i < parts.Length ? parts[i].Trim() : "";
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutFields();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutFields();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = ClientSize.Width / _fields.Length;
            for (int i = 1; i < _fields.Length; i++)
            {
                TextRenderer.DrawText(e.Graphics, ".", Font, new Point(i * width - 4, 1), ForeColor);
            }
        }

        private void LayoutFields()
        {
            if (_fields[3] == null)
            {
                return;
            }
            if (_autoHeight)
            {
                Height = Font.Height + 2 + (Height - ClientSize.Height);
            }
            int width = ClientSize.Width / _fields.Length;
            for (int i = 0; i < _fields.Length; i++)
            {
                _fields[i].SetBounds(i * width + 1, 1, width - 6, ClientSize.Height - 2);
            }
        }

        /// <summary>Keeps a field to its digits, and a number above 255 at 255, whether typed or set through Text.</summary>
        private void Field_TextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            string digits = new string(field.Text.Where(char.IsDigit).ToArray());
            int value;
            if (digits.Length > 0 && (!int.TryParse(digits, out value) || value > 255))
            {
                digits = "255";
            }
            if (digits != field.Text)
            {
                field.Text = digits;
                field.SelectionStart = digits.Length;
                return;
            }
            OnTextChanged(EventArgs.Empty);
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = Array.IndexOf(_fields, field);
            if (e.KeyChar == '.' && index < _fields.Length - 1)
            {
                _fields[index + 1].Focus();
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
