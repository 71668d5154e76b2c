using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GLView;

public sealed partial class ShapeOperationsForm : Form {

    public MainForm Context = null;

    /// <summary>
    /// The index selects the starting tab: 0 copies, 1 splits at crossings, 2 chains, 3 closes into
    /// an area; the same numbers drive the switches below.
    /// </summary>
    public ShapeOperationsForm(int index) {
        InitializeComponent();
        modeTabs.SelectedIndex = index;
    }

    private void PatternEditDlg_Load(object sender, EventArgs e) {
        // Context must be set before the form is shown, because every handler reads it and it
        // starts as null.
        this.Location = new Point(Context.MenuAnchor.X - 200, Context.MenuAnchor.Y);
        // The main apply button stays off while this dialog is open and is turned back on in
        // FormClosed.
        Context.SelectTool.EditApplyButton.Enabled = false;

        // Called by hand so the selector, the info text and the check boxes match the tab chosen
        // in the constructor; setting SelectedIndex before Load may not raise the event.
        tabControl_SelectedIndexChanged(null, null);

        Pattern_Load();

        Context.Canvas.Invalidate();
    }
    private void PatternEditDlg_FormClosed(object sender, FormClosedEventArgs e) {
        Context.SelectTool.ActiveTool = ShapeToolbar.ToolKind.None;
        Context.SelectTool.EditApplyButton.Enabled = true;
       StatusUpdater.UpdateStatusText();
        Context.Canvas.mSelecting = false;

        PolygonSelector.Activate(true, true, true, true);
    }

    private void PatternEditDlg_MouseEnter(object sender, EventArgs e) {
        this.Focus();
    }
    private void Pattern_Load() {
        shapeNameCombo.Items.Clear();

        // A default name is seeded so the combo always has an item 0 to fall back on.
        if (Context.UsedNames.Count == 0) {
            Context.UsedNames.Add(ResourceStringCache.GetString(123384335));
        }

        foreach (string pstr in Context.UsedNames) {
            if (pstr != null) {
                shapeNameCombo.Items.Add(pstr);
            }
        }

        // FindString matches by prefix, so a stored name can select a longer entry that starts
        // with it.
        int index = shapeNameCombo.FindString(Context.CurrentName);
        if (index != -1) {
            shapeNameCombo.SelectedIndex = index;
        } else {
            shapeNameCombo.SelectedIndex = 0;
        }
    }

    private void cmbPatternName_KeyPress(object sender, KeyPressEventArgs e) {
        // Only letters, digits, backspace and a few punctuation marks can be typed; pasted text is
        // not filtered here.
        e.Handled = !(Char.IsLetter(e.KeyChar) || Char.IsNumber(e.KeyChar) || e.KeyChar == '\b'
            || e.KeyChar == ' ' || e.KeyChar == '_' || e.KeyChar == '-' || e.KeyChar == '(' || e.KeyChar == ')'
            || e.KeyChar == '=' || e.KeyChar == '%' || e.KeyChar == '.');
    }

    private void butHighlight_Click(object sender, EventArgs e) {

        switch (modeTabs.SelectedIndex) {
            case 0: PolygonSelector.UpdateLabelCount();
                break;
            case 1: PolygonSelector.UpdateLabelCount();
                break;
            case 2: PolygonSelector.UpdateLabelCount();
                break;
            case 3: MouseSelectionTool.UpdateSelectionCount();
                break;
        }

        Context.Canvas.Invalidate();            
    }

    private void butClear_Click(object sender, EventArgs e) {
        StatusUpdater.UpdateStatusText();
        Context.Canvas.Invalidate();
    }

    private void butAreaHighlight_Click(object sender, EventArgs e) {
        MouseSelectionTool.UpdateSelectionCount();
        Context.Canvas.Invalidate();
    }

    private void butAreaClear_Click(object sender, EventArgs e) {
        StatusUpdater.UpdateStatusText();
        Context.Canvas.Invalidate();
    }

    private void tabControl_SelectedIndexChanged(object sender, EventArgs e) {
        StatusUpdater.UpdateStatusText();
        // checknot is only meaningful on tab 2, so it is cleared on every switch to keep tabs 0, 1
        // and 3 in their own selection mode.
        checknot.Checked = false;
        checknot.Visible = false;

        switch (modeTabs.SelectedIndex) {
            case 0:
            case 1:
            case 2:
                PolygonSelector.Activate(true, true, true, true);
                MouseSelectionTool.Deactivate();
                infoTextBox.Text = ResourceStringCache.GetString(123345440);
                checkDelete.Enabled = true;
                checkDelete.Checked = true;
                if (modeTabs.SelectedIndex == 2) {
                    checknot.Visible = true;
                }
                break;
            case 3:
                PolygonSelector.Deactivate();
                MouseSelectionTool.Activate();
                infoTextBox.Text = ResourceStringCache.GetString(123345462);
                checkDelete.Enabled = false;
                checkDelete.Checked = false;
                break;
        }

        Context.Canvas.Invalidate();
    }

    private void butHighlightDraw() {

        // Targets are copied into a separate list first, because removing from ExtraSections while
        // iterating it would throw.
        List<Shape> cPaten = new List<Shape>();
        foreach (Shape f in Context.ExtraSections) {
            if (f.IsHighlighted) {
                cPaten.Add(f);
            }
        }
        foreach (Shape wk in cPaten) {

            if (checkDelete.Checked) {
                Context.ExtraSections.Remove(wk);
            }
            if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                Context.ColorSettings.RemoveEntryNode(wk);
            }

            Shape line = new Shape();
            // Each segment becomes its own two-point shape, so a shape with n segments yields n
            // new shapes.
            foreach (LineSegment shxp in wk.Segments) {
                List<PointF> p = new List<PointF>();
                p.Add(shxp.Start);
                p.Add(shxp.End);
                line = new Shape(ResourceStringCache.GetString(123385424), shapeNameCombo.Text, p, false, false,
                    ChartViewModes.GrayColor, 0, 2.0f, false);

                Context.ExtraSections.Add(line);
                if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                    Context.ColorSettings.AddEntryNode(line);
                }
            }
        }
        StatusUpdater.UpdateStatusText();

        Context.Canvas.Invalidate();
    }
    private void butDivideDraw() {

        // Every segment is gathered before any splitting, so crossings are found between segments
        // of different shapes as well.
        List<LineSegment> segments = new List<LineSegment>();
        List<Shape> cPaten = new List<Shape>();
        foreach (Shape f in Context.ExtraSections) {
            if (f.IsHighlighted) {
                cPaten.Add(f);
            }
        }

        foreach (Shape wk in cPaten) {
            segments.AddRange(wk.Segments);
            if (checkDelete.Checked) {
                Context.ExtraSections.Remove(wk);
            }
            if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                Context.ColorSettings.RemoveEntryNode(wk);
            }
        }

        PointF k;
        PointF j;
        List<PointF> pn;
        int j0;
        List<PointF> cross;
        List<LineSegment> points;

        foreach (LineSegment cd in segments) {

            cross = new List<PointF>();
            cross.Add(cd.Start);
            cross.Add(cd.End);
            foreach (LineSegment line in segments) {
                // Joined segments whose end meets the next start are skipped, so a shared endpoint
                // is not counted as a crossing.
                if (cd.Index != line.Index && !cd.End.Equals(line.Start)
                    && Geometry.IsIntersection(cd.Start, cd.End, line.Start, line.End)) {
                    k = Geometry.Intersect(cd.Start, cd.End, line.Start, line.End);
                    // Rounding to 4 decimals lets the same crossing computed from both segments
                    // compare equal for Distinct.
                    cross.Add(new PointF((float)Math.Round(k.X, 4), (float)Math.Round(k.Y, 4)));
                }
            }
            // Distinct drops repeated points; pn[0] assumes the chained list is never empty.
            pn = SegmentChainer.ChainPoints(cross).Distinct().ToList();
            
            points = new List<LineSegment>();
            k = pn[0];
            for (j0 = 1; j0 < pn.Count(); j0++) {
                j = pn[j0];
                points.Add(new LineSegment(k, j));
                k = j;
            }

            foreach (LineSegment sk in points) {
                 // Zero-length pieces can still appear when a crossing lies on an endpoint, so
                 // they are dropped.
                 if ((sk.GetLength()) > 0) {
                Shape polyline = new Shape(ResourceStringCache.GetString(123385424),
                    shapeNameCombo.Text,
                    new List<PointF>() { sk.Start, sk.End },
                    false,
                    false,
                    ChartViewModes.GrayColor,
                    0,
                    2.0f,
                    false);
                Context.ExtraSections.Add(polyline);
                if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                    Context.ColorSettings.AddEntryNode(polyline);
                }
                 }
            }
        }

        StatusUpdater.UpdateStatusText();

        Context.Canvas.Invalidate();
    }
    private void butLinkDraw() {
        // With checknot set, chaining works on the individually selected segments instead of whole
        // highlighted shapes.
        if (checknot.Checked) {
            butLink_Draw();
            return;
        }

        List<LineSegment> wlp = new List<LineSegment>();            
        List<Shape> selectobj = new List<Shape>();
        List<Shape> removeobj = new List<Shape>();
        foreach (Shape dd in Context.ExtraSections) {
            if (dd.IsHighlighted) {
                selectobj.Add(dd);
            }
        }
        foreach (Shape w in selectobj) {
            wlp.AddRange(w.Segments);
            removeobj.Add(w);
        }                
        if (wlp.Count > 0) {
            List<PointF> commonPoints = SegmentChainer.ChainPoints(wlp);
            bool isClosed = false;
            string skStr = ResourceStringCache.GetString(123385453);
            if (commonPoints.Count > 0) {
                // A chain whose first and last points coincide is closed and gets the closed type
                // name.
                if (commonPoints[0].Equals(commonPoints[commonPoints.Count - 1])) {
                    isClosed = true;
                    skStr = ResourceStringCache.GetString(123351473);
                }
                Shape polyline = new Shape(skStr,
                    shapeNameCombo.Text,
                    commonPoints,
                    isClosed,
                    false,
                    ChartViewModes.GrayColor,
                    0,
                    2.0f,
                    false);
                Context.ExtraSections.Add(polyline);
                if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                    Context.ColorSettings.AddEntryNode(polyline);
                }
                // Originals are removed only after the new shape has been added, and only when the
                // chain was not empty.
                if (checkDelete.Checked) {
                    foreach (Shape w in removeobj) {
                        Context.ExtraSections.Remove(w);
                        if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                            Context.ColorSettings.RemoveEntryNode(w);
                        }
                    }
                }
                StatusUpdater.UpdateStatusText();
            } else {
                MessageBox.Show(ResourceStringCache.GetString(123345605), Messages.Title, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        Context.Canvas.Invalidate();
    }
    private void checknot_CheckedChanged(object sender, EventArgs e) {
        if (!checknot.Checked) {
            PolygonSelector.Activate(true, true, true, true);
            MouseSelectionTool.Deactivate();

            infoTextBox.Text = ResourceStringCache.GetString(123345440);
            checkDelete.Enabled = true;
            checkDelete.Checked = true;
            return;
        }

        if (checknot.Checked) {
            PolygonSelector.Deactivate();
            MouseSelectionTool.Activate();

            infoTextBox.Text = ResourceStringCache.GetString(123345462);
            checkDelete.Enabled = false;
            checkDelete.Checked = false;
        }
    }
    /// <summary>
    /// Unlike butLinkDraw, this never removes the source shapes and always makes an open polyline.
    /// </summary>
    private void butLink_Draw() {
        List<LineSegment> wlp = new List<LineSegment>();
        foreach (Shape dd in Context.ExtraSections) {
            if (dd.IsSelected) {
                foreach (LineSegment s in dd.Segments) {
                    if (s.IsSelected) {
                        wlp.Add(s);
                    }
                }
            }
        }
        if (wlp.Count > 0) {
            List<PointF> commonPoints = SegmentChainer.ChainPoints(wlp);
            bool isClosed = false;
            string skStr = ResourceStringCache.GetString(123385453);
            if (commonPoints.Count > 0)
            {
                Shape polyline = new Shape(skStr,
                    shapeNameCombo.Text,
                    commonPoints,
                    isClosed,
                    false,
                    ChartViewModes.GrayColor,
                    0,
                    2.0f,
                    false);
                Context.ExtraSections.Add(polyline);
                if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                    Context.ColorSettings.AddEntryNode(polyline);
                }
                StatusUpdater.UpdateStatusText();
            } else {
                MessageBox.Show(ResourceStringCache.GetString(123345640), Messages.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        Context.Canvas.Invalidate();
    }

    private void butDlgOK_Click(object sender, EventArgs e) {
        // Blank names are refused because the text becomes the shape name and is stored in
        // UsedNames.
        if (string.IsNullOrWhiteSpace(shapeNameCombo.Text)) {
            MessageBox.Show(ResourceStringCache.GetString(123345566), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        switch (modeTabs.SelectedIndex) {
            case 0:
                butHighlightDraw();
                break;
            case 1:
                butDivideDraw();
                break;
            case 2:
                butLinkDraw();
                break;
            case 3:
                butLinkDrawArea();
                break;
        }
        // The name is added on every OK, even if nothing was created, so UsedNames can hold
        // duplicates.
        Context.UsedNames.Add(shapeNameCombo.Text);
    }

    private void butDlgCancel_Click(object sender, EventArgs e) {
        this.Close();
    }

    private void butLinkDrawArea() {

        List<LineSegment> wlp = new List<LineSegment>();
        foreach (Shape dd in Context.ExtraSections) {
            if (dd.IsSelected) {
                foreach (LineSegment s in dd.Segments) {
                    if (s.IsSelected) {
                        wlp.Add(s);
                    }
                }
            }
        }
        if (wlp.Count > 0) {
            List<PointF> commonPoints = SegmentChainer.ChainPoints(wlp);
            // An area needs a closed chain: first point equal to last. Otherwise an error is
            // shown.
            if (commonPoints.Count > 0 && commonPoints[0] == commonPoints[commonPoints.Count - 1]) {
                Shape polyline = new Shape(ResourceStringCache.GetString(123385470),
                    shapeNameCombo.Text,
                    commonPoints,
                    true,
                    true,
                    ChartViewModes.GrayColor,
                    0,
                    2.0f,
                    false);
                Context.ExtraSections.Add(polyline);
                if (Application.OpenForms[ResourceStringCache.GetString(123354347)] != null) {
                    Context.ColorSettings.AddEntryNode(polyline);
                }
                StatusUpdater.UpdateStatusText();

            } else {
                MessageBox.Show(ResourceStringCache.GetString(123345651), Messages.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // After a failed close, shapes left with no segments are handed to ExDel.
                foreach (Shape g in Context.ExtraSections) {
                    if (g.Segments.Count == 0) {
                        g.Delete();
                    }
                }
            }
            Context.Canvas.Invalidate();
        }
    }

}
