using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

#region ColorBox

/// <summary>
/// Implementation of ColorPickerBox
/// <para>ver1: 2016/09/05</para>
/// </summary>
public sealed partial class ColorPicker2 : UserControl
{
    /// <summary>
    /// Button of the selected color
    /// </summary>
    private ColorPickerButton mPicker;

    /// <summary>
    /// Container of components
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Constructor of color pick up box
    /// <para>ver 1:2016/09/06</para>
    /// </summary>
    public ColorPicker2()
    {
        InitializeComponent();
        // Re-raises the inner button's color changes through this control's own event, with this
        // control as the sender.
        mPicker.AddColorChanged(new ItemEventHandler(OnColorChanged));

    }

    /// <summary>
    /// Getting color selected
    /// </summary>
    /// <returns>Colors</returns>
    public Color GetSelectedColor()
    {
        return mPicker.GetSelectedColor();
    }

    /// <summary>
    /// Setting color in the banner
    /// </summary>
    /// <param name="c">Colors</param>
    public void SetSelectedColor(Color c)
    {
        mPicker.SetSelectedColor(c);
    }

    /// <summary>
    /// Setting transparency
    /// </summary>
    /// <param name="f">setting bool</param>
    public void SetTransparent(bool f)
    {
        mPicker.SetTransparent(f);
    }

    /// <summary>
    /// Whether the drop down is open
    /// </summary>
    public bool IsDropDownOpen()
    {
        return mPicker.IsDropDownOpen();
    }

    /// <summary>
    /// Adding a handler of color changes
    /// </summary>
    /// <param name="value">ItemEventHandler</param>
    public void AddColorChanged(ItemEventHandler value)
    {
        // This is a lock-free add. If another thread swaps the delegate between the read and the
        // exchange, the loop retries with the new value, so no handler is lost.
        ItemEventHandler current = mColorChanged;
        ItemEventHandler previous;
        do
        {
            previous = current;
            ItemEventHandler combined = (ItemEventHandler)Delegate.Combine(previous, value);
            current = Interlocked.CompareExchange(ref mColorChanged, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Removing a handler of color changes
    /// </summary>
    /// <param name="value">ItemEventHandler</param>
    public void RemoveColorChanged(ItemEventHandler value)
    {
        // This is the lock-free counterpart of the add. Removing a handler that is not attached
        // leaves the list unchanged.
        ItemEventHandler current = mColorChanged;
        ItemEventHandler previous;
        do
        {
            previous = current;
            ItemEventHandler removed = (ItemEventHandler)Delegate.Remove(previous, value);
            current = Interlocked.CompareExchange(ref mColorChanged, removed, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Passing on a color change
    /// </summary>
    /// <param name="sender">sender object</param>
    /// <param name="e">ColorChangedEventArgs</param>
    public void OnColorChanged(object sender, ColorChangedEventArgs e)
    {
        // The null check skips raising the event when no handler is attached.
        if (mColorChanged != null)
        {
            mColorChanged.Invoke(this, e);
        }
    }

    /// <summary>
    /// Resizing color dialog
    /// </summary>
    /// <param name="sender">object sender</param>
    /// <param name="e">event</param>
    private void ColorPicker2_SizeChanged(object sender, EventArgs e)
    {
        // The inner button always fills the whole control, so resizing the host resizes the button
        // too.
        this.mPicker.Location = new Point(0, 0);
        this.mPicker.Size = this.Size;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.mPicker = new ColorPickerButton();
        this.SuspendLayout();
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Name = ResourceStringCache.GetString(123380097);
        this.Size = new Size(103, 23);
        this.SizeChanged += new EventHandler(this.ColorPicker2_SizeChanged);
        this.Controls.Add(this.mPicker);
        this.ResumeLayout(false);
    }


    /// <summary>
    /// Handler of color change events
    /// </summary>
    private ItemEventHandler mColorChanged;


    /// <summary>
    /// Definition of a color pick-up banner
    /// <para>ver 1: 2016/09/05</para>
    /// </summary>
    private sealed partial class ColorPickerButton : CheckBox
    {


        public ColorPickerButton()
            : this(false, Color.Black)
        {
        }

        public ColorPickerButton(bool isTransparent, Color value)
        {
            SuspendLayout();

            // A button-style check box, with its text cleared, lets the Paint handler draw the
            // chosen color over the whole face.
            base.Appearance = Appearance.Button;
            AutoSize = false;
            base.Size = new Size(103, 23);
            base.Text = string.Empty;

            base.Paint += this.ColorPickerButton_Paint;
            base.Click += this.ColorPickerButton_Click;

            // Polls every 30 ms for as long as the button exists; the timer is started here and
            // never stopped in this code.
            mMainTimer.Tick += this.mMainTimer_Tick;
            mMainTimer.Interval = 30;
            mMainTimer.Start();

            mDialog.SetTransparent(isTransparent);
            // The initial color is stored in the button and also pushed into the palette, so both
            // start in agreement.
            mDialog.SetSelectedColor(_BackColor = value);
            ResumeLayout(false);
        }

        public void AddColorChanged(ItemEventHandler value)
        {
            mColorChanged = (ItemEventHandler)Delegate.Combine(mColorChanged, value);
        }

        public Color GetSelectedColor()
        {
            return _BackColor;
        }

        public void SetSelectedColor(Color c)
        {
            mDialog.SetSelectedColor(_BackColor = c);
            Invalidate();
        }

        public void SetTransparent(bool f)
        {
            mDialog.SetTransparent(f);
        }

        public bool IsDropDownOpen()
        {
            return _ColorDropDown != null && _ColorDropDown.Visible;
        }

        /// <summary>
        /// Fills the face inside a 4-pixel margin with the selected colour.
        /// </summary>
        private void ColorPickerButton_Paint(object sender, PaintEventArgs e)
        {
            Rectangle face = new Rectangle(4, 4, Width - 9, Height - 9);
            using (SolidBrush brush = new SolidBrush(_BackColor))
            {
                e.Graphics.FillRectangle(brush, face);
            }
            e.Graphics.DrawRectangle(Enabled ? Pens.Black : SystemPens.GrayText, face);
        }

        /// <summary>
        /// Opens the palette below the button.
        /// </summary>
        private void ColorPickerButton_Click(object sender, EventArgs e)
        {
            if (_ColorDropDown == null)
            {
                _ColorDropDown = new ColorDropDown(mDialog);
            }
            Checked = true;
            _ColorDropDown.Show(this, new Point(0, Height));
        }

        /// <summary>
        /// Once the palette is closed, releases the button and takes over the palette's colour,
        /// raising the change when it differs.
        /// </summary>
        private void mMainTimer_Tick(object sender, EventArgs e)
        {
            if (IsDropDownOpen())
            {
                return;
            }
            Checked = false;
            if (mDialog.GetSelectedColor() != _BackColor)
            {
                _BackColor = mDialog.GetSelectedColor();
                Invalidate();
                mColorChanged?.Invoke(this, new ColorChangedEventArgs(_BackColor));
            }
        }

        #region Fields

        /// <summary>
        /// Palette of colors
        /// </summary>
        private ColorPalette mDialog = new ColorPalette();

        /// <summary>
        /// Selected color
        /// </summary>
        private Color _BackColor = Color.Black;

        /// <summary>
        /// Drop down of the palette
        /// </summary>
        private ColorDropDown _ColorDropDown;

        /// <summary>
        /// Handler of color change events
        /// </summary>
        private ItemEventHandler mColorChanged;

        /// <summary>
        /// Timer
        /// </summary>
        private System.Windows.Forms.Timer mMainTimer = new System.Windows.Forms.Timer();

        #endregion

        #region Inner Class ColorPalette

        /// <summary>
        /// Color Boxing
        /// </summary>
        internal sealed partial class ColorPalette : UserControl
        {
            /// <summary>
            /// Color buttons
            /// </summary>
            private ColorSwatch[] mColorButtons;

            /// <summary>
            /// Button
            /// </summary>
            private System.Windows.Forms.Button mButton;

            /// <summary>
            /// Basic colors
            /// </summary>
            private System.Drawing.Color[] mBasicColors = new Color[]
			{
				Color.Black,
				Color.Gray,
				Color.Maroon,
				Color.Olive,
				Color.Green,
				Color.Teal,
				Color.Navy,
				Color.Purple,
				Color.White,
				Color.Silver,
				Color.Red,
				Color.Yellow,
				Color.Lime,
				Color.Aqua,
				Color.Blue,
				Color.Fuchsia
			};

            /// <summary>
            /// Color Collection
            /// </summary>
            private Color[] mPaletteColors = new Color[]
			{
				Color.Black,
				Color.Brown,
				Color.Olive,
				Color.DarkGreen,
				Color.FromArgb(0, 51, 102),
				Color.DarkBlue,
				Color.Indigo,
				Color.FromArgb(51, 51, 51),
				Color.DarkRed,
				Color.Orange,
				Color.FromArgb(128, 128, 0),
				Color.Green,
				Color.Teal,
				Color.Blue,
				Color.FromArgb(102, 102, 153),
				Color.FromArgb(128, 128, 128),
				Color.Red,
				Color.FromArgb(255, 153, 0),
				Color.Lime,
				Color.SeaGreen,
				Color.Aqua,
				Color.LightBlue,
				Color.Violet,
				Color.FromArgb(153, 153, 153),
				Color.Pink,
				Color.Gold,
				Color.Yellow,
				Color.FromArgb(0, 255, 0),
				Color.Turquoise,
				Color.SkyBlue,
				Color.Plum,
				Color.FromArgb(192, 192, 192),
				Color.FromArgb(255, 153, 204),
				Color.Tan,
				Color.LightYellow,
				Color.LightGreen,
				Color.FromArgb(204, 255, 255),
				Color.FromArgb(153, 204, 255),
				Color.Lavender,
				Color.White
			};

            /// <summary>
            /// Transparency
            /// </summary>
            private bool mTransparent;

            /// <summary>
            /// Selected color
            /// </summary>
            private Color mSelectedColor = Color.Black;

            /// <summary>
            /// Constructor
            /// </summary>
            public ColorPalette()
            {
                // The swatches are created after InitializeComponent, so the controls made there
                // already exist.
                InitializeComponent();
                CreateColorButtons();
                Paint += this.ColorPalette_Paint;
            }
        }
        #endregion

        #region class ColorSwatch
        /// <summary>
        /// Button of one color
        /// </summary>
        internal sealed partial class ColorSwatch : RadioButton
        {
            /// <summary>
            /// Processing with back and fore
            /// </summary>
            /// <param name="back"></param>
            /// <param name="fore"></param>
            public ColorSwatch(Color back, Color fore)
            {
                ClientSize = new Size(20, 20);
                base.Appearance = Appearance.Button;
                base.Name = ResourceStringCache.GetString(123380218);
                Visible = true;
                ForeColor = back;
                FlatAppearance.BorderColor = fore;
                FlatAppearance.BorderSize = 0;
                FlatStyle = FlatStyle.Flat;
                Paint += this.ColorSwatch_Paint;
            }

            /// <summary>
            /// Fills the swatch with its colour; a checked swatch gets a double frame.
            /// </summary>
            private void ColorSwatch_Paint(object sender, PaintEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
                e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
                if (Checked)
                {
                    e.Graphics.DrawRectangle(Pens.Black, 1, 1, Width - 3, Height - 3);
                }
            }
        }
        #endregion

        #region class ColorDropDown
        /// <summary>
        /// Drop down holding the palette
        /// </summary>
        internal sealed partial class ColorDropDown : System.Windows.Forms.ToolStripDropDown
        {
            /// <summary>
            /// EventHandling
            /// </summary>
            private ItemEventHandler mColorChanged;

            /// <summary>
            /// Host of the palette
            /// </summary>
            private System.Windows.Forms.ToolStripControlHost Host;

            /// <summary>
            /// Palette
            /// </summary>
            private ColorPalette mDialog;

            /// <summary>
            /// Constructor of color base
            /// </summary>
            /// <param name="Sub_Class"></param>
            public ColorDropDown(ColorPalette Sub_Class)
            {
                if (Sub_Class == null)
                {
                    // The palette is required because it is hosted in the drop-down and sizes it.
                    throw new ArgumentNullException(ResourceStringCache.GetString(123380212));
                }
                this.mDialog = Sub_Class;
                AutoSize = false;
                DoubleBuffered = true;
                ResizeRedraw = true;
                this.Host = new System.Windows.Forms.ToolStripControlHost(Sub_Class);
                System.Windows.Forms.Padding padding;
                System.Windows.Forms.Padding margin;
                // Zero margins and padding on both the host and the drop-down make the palette sit
                // flush with no gap.
                Host.Padding = (margin = Host.Margin = System.Windows.Forms.Padding.Empty);
                Margin = (padding = margin);
                Padding = padding;
                MinimumSize = Sub_Class.MinimumSize;
                // The palette is pinned to its current size, and the drop-down is made 1 pixel
                // larger in each direction so the palette fits without clipping.
                Sub_Class.MinimumSize = Sub_Class.Size;
                MaximumSize = new Size(Sub_Class.Size.Width + 1, Sub_Class.Size.Height + 1);
                Sub_Class.MaximumSize = new Size(Sub_Class.Size.Width + 1, Sub_Class.Size.Height + 1);
                Size = new Size(Sub_Class.Size.Width + 1, Sub_Class.Size.Height + 1);
                Sub_Class.Location = Point.Empty;
                Items.Add(Host);
            }

            /// <summary>
            /// Methods of events
            /// </summary>
            /// <param name="e"></param>
            protected override void OnClosed(System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
            {
                if (this.mColorChanged != null)
                {
                    // The color is reported once when the drop-down closes, not on each swatch
                    // click.
                    this.mColorChanged.Invoke(this, new ColorChangedEventArgs(GetSelectedColor()));
                }
            }

            public Color GetSelectedColor()
            {
                return mDialog.GetSelectedColor();
            }
        }
        #endregion
    }
}
#endregion
