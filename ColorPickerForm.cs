/*
 * Shows a ColorPicker wheel in a small tool window and reports the chosen color to subscribers. A
 * pick from the wheel or from the system ColorDialog goes through SetColor. SetColor stores the
 * color, raises colorChanged, then hides or closes the form according to the deactivate action.
 * Losing focus or being deactivated applies the lost-focus action instead, except that
 * deactivation is ignored while the ColorDialog is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed class ColorPickerForm : Form
{
	private Color selectedColor;

	/// <summary>
	/// True only while the system color dialog is open, so OnDeactivate ignores the focus loss that
	/// the modal dialog itself causes.
	/// </summary>
	private Boolean colorDialogOpen;

	public ColorPicker ColorWheel;

	private ColorPickerForm.ColorChangedHandler colorChanged;

	private IContainer components;

	/// <summary>
	/// deactivateAction is consulted only by SetColor after a color is chosen, while
	/// lostFocusAction drives both OnDeactivate and OnLostFocus. Both default to Close until the
	/// constructor sets them.
	/// </summary>
	private ColorPickerForm.CloseAction deactivateAction = ColorPickerForm.CloseAction.Close;

	private ColorPickerForm.CloseAction lostFocusAction = ColorPickerForm.CloseAction.Close;

	private TableLayoutPanel layoutPanel;

	public ColorPickerForm(Point location, FormBorderStyle borderStyle, ColorPickerForm.CloseAction deactivateAction, ColorPickerForm.CloseAction lostFocusAction)
	{
		this.InitializeComponent();
		this.StartPosition = FormStartPosition.Manual;
		this.Location = location;
		this.FormBorderStyle = borderStyle;
		this.SetDeactivateAction(deactivateAction);
		this.SetLostFocusAction(lostFocusAction);
		this.LostFocus += new EventHandler(this.OnLostFocus);
		this.Deactivate += new EventHandler(this.OnDeactivate);
		this.ColorWheel.AddColorDialogRequested(new ColorPicker.ColorDialogRequestedHandler(this.OnColorDialogRequested));
	}

	public ColorPickerForm.CloseAction GetDeactivateAction()
	{
		return this.deactivateAction;
	}

	public void SetDeactivateAction(ColorPickerForm.CloseAction action)
	{
		this.deactivateAction = action;
	}

	public ColorPickerForm.CloseAction GetLostFocusAction()
	{
		return this.lostFocusAction;
	}

	public void SetLostFocusAction(ColorPickerForm.CloseAction action)
	{
		this.lostFocusAction = action;
	}

	public int[] GetCustomColors()
	{
		return this.ColorWheel.GetCustomColors();
	}

	public void SetCustomColors(int[] colors)
	{
		this.ColorWheel.SetCustomColors(colors);
	}

	public Color GetColor()
	{
		return this.selectedColor;
	}

	/// <summary>
	/// Subscribers are notified before the form hides or closes; with Nothing the form stays open.
	/// </summary>
	public void SetColor(Color color)
	{
		this.selectedColor = color;
		if (this.colorChanged != null)
		{
			ColorEventArgs args = new ColorEventArgs(this.selectedColor);
			this.colorChanged(this, args);
		}
		if (this.GetDeactivateAction() == ColorPickerForm.CloseAction.Hide)
		{
			this.Visible = false;
			return;
		}
		if (this.GetDeactivateAction() == ColorPickerForm.CloseAction.Close)
		{
			this.Close();
			return;
		}
	}

	public void AddColorChanged(ColorPickerForm.ColorChangedHandler handler)
	{
		// The combined delegate is swapped in only if the field still holds the value it was built
		// from. Otherwise the loop retries with the newer value, so concurrent adds are not lost
		// without a lock.
		ColorPickerForm.ColorChangedHandler current = this.colorChanged;
		ColorPickerForm.ColorChangedHandler comparand;
		do
		{
			comparand = current;
			ColorPickerForm.ColorChangedHandler value = (ColorPickerForm.ColorChangedHandler)Delegate.Combine(comparand, handler);
			current = Interlocked.CompareExchange<ColorPickerForm.ColorChangedHandler>(ref this.colorChanged, value, comparand);
		}
		while (!object.ReferenceEquals(current, comparand));
	}

	public void RemoveColorChanged(ColorPickerForm.ColorChangedHandler handler)
	{
		ColorPickerForm.ColorChangedHandler current = this.colorChanged;
		ColorPickerForm.ColorChangedHandler comparand;
		do
		{
			comparand = current;
			// Removing a handler that was never added leaves the chain unchanged.
			ColorPickerForm.ColorChangedHandler value = (ColorPickerForm.ColorChangedHandler)Delegate.Remove(comparand, handler);
			current = Interlocked.CompareExchange<ColorPickerForm.ColorChangedHandler>(ref this.colorChanged, value, comparand);
		}
		while (!object.ReferenceEquals(current, comparand));
	}

	private void OnColorDialogRequested(object sender)
	{
		this.colorDialogOpen = true;
		// The dialog opens on the current color and the wheel's custom colors. On OK both are
		// written back; on Cancel nothing changes.
		ColorDialog colorDialog = new ColorDialog()
		{
			AllowFullOpen = true,
			FullOpen = true,
			Color = this.selectedColor,
			CustomColors = this.ColorWheel.GetCustomColors()
		};
		if (colorDialog.ShowDialog() == DialogResult.OK)
		{
			this.SetColor(colorDialog.Color);
			this.ColorWheel.SetCustomColors(colorDialog.CustomColors);
		}
		this.colorDialogOpen = false;
	}

	private void OnDeactivate(object sender, EventArgs e)
	{
		if (this.colorDialogOpen)
		{
			return;
		}
		if (this.GetLostFocusAction() == ColorPickerForm.CloseAction.Hide)
		{
			this.Visible = false;
			return;
		}
		if (this.GetLostFocusAction() == ColorPickerForm.CloseAction.Close)
		{
			this.Close();
		}
	}

	private void OnLostFocus(object sender, EventArgs e)
	{
		if (this.GetLostFocusAction() == ColorPickerForm.CloseAction.Hide)
		{
			this.Visible = false;
			return;
		}
		if (this.GetLostFocusAction() == ColorPickerForm.CloseAction.Close)
		{
			this.Close();
		}
	}

	/// <summary>
	/// Wheel picks take the same path as dialog picks, so they also notify subscribers and apply
	/// the close action.
	/// </summary>
	private void OnColorSelected(object sender, ColorEventArgs e)
	{
		this.SetColor(e.GetColor());
	}

	protected override void Dispose(Boolean disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ColorPickerForm));
		this.ColorWheel = new ColorPicker();
		this.layoutPanel = new TableLayoutPanel();
		this.layoutPanel.SuspendLayout();
		base.SuspendLayout();
		this.ColorWheel.BackgroundImage = (Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123379848));
		this.ColorWheel.BackgroundImageLayout = ImageLayout.None;
		this.ColorWheel.Location = new Point(0, 0);
		this.ColorWheel.Margin = new Padding(0);
		this.ColorWheel.Name = ResourceStringCache.GetString(123379872);
		this.ColorWheel.SelectColor(Color.Empty);
		this.ColorWheel.Size = new Size(174, 166);
		this.ColorWheel.TabIndex = 0;
		this.ColorWheel.AddColorSelected(new ColorPicker.ColorSelectedHandler(this.OnColorSelected));
		this.layoutPanel.AutoSize = true;
		this.layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.layoutPanel.ColumnCount = 1;
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		this.layoutPanel.Controls.Add(this.ColorWheel, 0, 0);
		this.layoutPanel.Dock = DockStyle.Fill;
		this.layoutPanel.Location = new Point(0, 0);
		this.layoutPanel.Name = ResourceStringCache.GetString(123380040);
		this.layoutPanel.RowCount = 1;
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutPanel.Size = new Size(176, 168);
		this.layoutPanel.TabIndex = 1;
		base.AutoScaleMode = AutoScaleMode.None;
		base.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.ClientSize = new Size(176, 168);
		base.ControlBox = false;
		base.Controls.Add(this.layoutPanel);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStringCache.GetString(123380048);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.Text = ResourceStringCache.GetString(123380083);
		this.layoutPanel.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	public enum CloseAction
	{
		Hide,
		Close,
		Nothing
	}

	public delegate void ColorChangedHandler(object sender, ColorEventArgs e);
}
