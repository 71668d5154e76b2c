/*
 * An owner-drawn combo box draws LabelItem entries as check boxes and other entries as plain text.
 * Each time the selected index changes to a LabelItem, it flips that item's enabled flag and
 * notifies handlers added through AddSelectionChanged.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

public sealed class CheckedComboBox : ComboBox
{
    private EventHandler selectionChanged;

    public CheckedComboBox()
    {
        // OwnerDrawFixed is what makes the control raise DrawItem, so without it HandleDrawItem
        // would never run.
        base.DrawMode = DrawMode.OwnerDrawFixed;
        base.DrawItem += HandleDrawItem;
        base.SelectedIndexChanged += HandleSelectedIndexChanged;
        SelectedText = ResourceStringCache.GetString(123379992);
    }

    private void HandleSelectedIndexChanged(object sender, EventArgs e)
    {
        LabelItem item = base.SelectedItem as LabelItem;
        if (item == null)
        {
            return;
        }

        item.SetEnabled(!item.GetEnabled());
        
        if (selectionChanged != null)
        {
            // The toggled item is passed as the sender.
            selectionChanged(item, e);
        }
    }

    private void HandleDrawItem(object sender, DrawItemEventArgs e)
    {
        // An index of -1 means there is no item to draw, for example when the list is empty.
        if (e.Index == -1)
        {
            return;
        }

        if (!(base.Items[e.Index] is LabelItem))
        {
            e.Graphics.DrawString(base.Items[e.Index].ToString(), Font, Brushes.Black, new Point(e.Bounds.X, e.Bounds.Y));
        }
        else
        {
            LabelItem item = (LabelItem)base.Items[e.Index];
            CheckBoxRenderer.RenderMatchingApplicationState = true;
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X, e.Bounds.Y), e.Bounds, item.GetLabel(), Font, (e.State & DrawItemState.Focus) == 0, item.GetEnabled() ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }
    }

    public void AddSelectionChanged(EventHandler value)
    {
        EventHandler eventHandler = selectionChanged;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            // Retries until no other thread has replaced the delegate between the read and the
            // swap, so concurrent subscriptions are not lost.
            eventHandler = Interlocked.CompareExchange(ref selectionChanged, (EventHandler)Delegate.Combine(eventHandler2, value), eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }

    public void RemoveSelectionChanged(EventHandler value)
    {
        EventHandler eventHandler = selectionChanged;
        EventHandler eventHandler2;
        do
        {
            eventHandler2 = eventHandler;
            // Delegate.Remove returns the list unchanged when the handler was never added.
            eventHandler = Interlocked.CompareExchange(ref selectionChanged, (EventHandler)Delegate.Remove(eventHandler2, value), eventHandler2);
        }
        while ((object)eventHandler != eventHandler2);
    }
}
