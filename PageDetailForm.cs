/*
 * Lets the user view and edit one region's points as text, load them from or save them to a file,
 * and write them back to the main form. The constructor keeps the caller and region index, and on
 * Load the region's node endpoints are listed into the text view. Import and export go through
 * file dialogs and touch only the text view. Only OK changes the caller: it replaces
 * ModelData.Vertices, rebuilds the section through ViewResetter and invalidates the canvas, while
 * Cancel closes without writing anything back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Dialog that shows one profile's points as editable text. OK parses the text back into the main
/// form's point list and redraws.
/// </summary>
public sealed class PageDetailForm : Form
{
    /// <summary>
    /// Caller whose ModelData is read on load and written on OK, and whose Canvas is redrawn after
    /// OK.
    /// </summary>
    private MainForm mainForm;

    private DataPreview dataPreview;

    /// <summary>
    /// Index into ModelData.Regions, used for the title, the initial points and BuildSection. It is
    /// not range-checked, so a bad value throws in the constructor.
    /// </summary>
    private int profileIndex;

    private IContainer components;

    private MenuStrip menuStrip;

    private ToolStripMenuItem fileMenuItem;

    private ToolStripMenuItem openMenuItem;

    private ToolStripMenuItem saveMenuItem;

    private Button okButton;

    private Button cancelButton;

    public PageDetailForm(MainForm caller, int profileIndex)
    {
        InitializeComponent();
        // Created here but added to Controls only in OnFormLoad, so it is placed and sized at load
        // time.
        dataPreview = new DataPreview();
        mainForm = caller;
        this.profileIndex = profileIndex;
        // Set after InitializeComponent, which assigns Text from resources and would otherwise
        // overwrite the region label.
        base.Text = caller.ModelData.Regions[this.profileIndex].Label;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // The first node's Start comes first, then every node's End, so n nodes give n+1 points
        // (for example 3 nodes give 4). Nodes[0] throws on a profile with no nodes.
        System.Collections.Generic.List<PointF> list = new System.Collections.Generic.List<PointF>();
        list.Add(mainForm.ModelData.Regions[profileIndex].Nodes[0].Start);
        foreach (Line item in mainForm.ModelData.Regions[profileIndex].Nodes)
        {
            list.Add(item.End);
        }

        dataPreview.ShowPoints(list);
        dataPreview.Location = new Point(0, 24);
        dataPreview.Size = new Size(260, 343);
        dataPreview.Anchor = AnchorStyles.Top;
        dataPreview.Anchor = AnchorStyles.Right;
        dataPreview.Anchor = AnchorStyles.Bottom;
        dataPreview.Anchor = AnchorStyles.Left;
        Controls.Add(dataPreview);
    }

    public void ImportPoints(object sender, EventArgs e)
    {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.InitialDirectory = ResourceStringCache.GetString(123382590);
        openFileDialog.Filter = ResourceStringCache.GetString(123351491);
        openFileDialog.FilterIndex = 1;
        openFileDialog.RestoreDirectory = true;
        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        try
        {
            // Cleared before reading, so a read that fails part way leaves only the lines appended
            // so far.
            dataPreview.TextView.Clear();
            using StreamReader streamReader = new StreamReader(openFileDialog.FileName);
            new AnalysisResult();
            while (streamReader.Peek() > -1)
            {
                // Commas and spaces separate fields and empty entries are dropped, so "1.5,  2"
                // gives two fields. Tabs are not separators here, so a line such as "1\t2" stays
                // one field and is dropped.
                string[] array = streamReader.ReadLine().Split(new char[2]
                {
                    ',',
                    ' '
                }, StringSplitOptions.RemoveEmptyEntries);
                // Only lines with exactly two fields are kept: "1.5, 2" is kept, while "1 2 3" is
                // dropped.
                if (array.Count() == 2)
                {
                    // Each kept pair is written back with two cached strings between and after the
                    // fields. The fields are not checked as numbers here; OK does that.
                    dataPreview.TextView.AppendText(array[0] + ResourceStringCache.GetString(123381839) + array[1] + ResourceStringCache.GetString(123380152));
                }
            }

            streamReader.Close();
        }
        catch (Exception)
        {
            // A failure to open or read only shows a message, and the text view keeps whatever was
            // appended before it.
            MessageBox.Show(ResourceStringCache.GetString(123381817), Messages.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private void ExportPoints(object sender, EventArgs e)
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.InitialDirectory = ResourceStringCache.GetString(123382590);
        saveFileDialog.Filter = ResourceStringCache.GetString(123351491);
        saveFileDialog.FilterIndex = 1;
        saveFileDialog.RestoreDirectory = true;
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            // Saves the text exactly as shown, including edits not yet applied with OK.
            dataPreview.TextView.SaveFile(saveFileDialog.FileName, RichTextBoxStreamType.PlainText);
        }
    }

    private void CancelClicked(object sender, EventArgs e)
    {
        // Nothing is parsed or written back, so unapplied edits are lost.
        Close();
    }

    private void OkClicked(object sender, EventArgs e)
    {
        // Read into a new list that replaces the points only once every line has parsed.
        System.Collections.Generic.List<PointF> vertices = new System.Collections.Generic.List<PointF>();
        try
        {
            string[] array;
            char[] separator = new char[3]
            {
                '\t',
                ',',
                ' '
            };
            foreach (string text in dataPreview.TextView.Lines)
            {
                // A line of only spaces passes this check but splits into no fields and throws on
                // array[0].
                if (text != string.Empty)
                {
                    // Tabs also separate fields here. A line with a single field throws on
                    // array[1] and ends parsing. Convert.ToSingle uses the current culture.
                    array = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    vertices.Add(new PointF(Convert.ToSingle(array[0]), Convert.ToSingle(array[1])));
                }
            }

            // Reached only when every non-blank line parsed.
            mainForm.ModelData.Vertices = vertices;
            // Runs only after Vertices has been replaced. If it throws, Vertices already equals
            // the new list, so the catch shows nothing.
            ViewResetter.BuildSection(mainForm, profileIndex);
        }
        catch (Exception)
        {
            // A line that does not parse is reported and the form stays open, with the points
            // as they were.
            if (mainForm.ModelData.Vertices != vertices)
            {
                MessageBox.Show(Messages.InvalidNumber, Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        // Redraw and close happen even when the section could not be built.
        mainForm.Canvas.Invalidate();
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // Only the designer components are disposed here; the base call disposes the child
            // controls.
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Builds the menu and buttons and wires Open, Save, OK and Cancel to their handlers and Load
    /// to OnFormLoad.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PageDetailForm));
        menuStrip = new System.Windows.Forms.MenuStrip();
        fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        okButton = new System.Windows.Forms.Button();
        cancelButton = new System.Windows.Forms.Button();
        menuStrip.SuspendLayout();
        SuspendLayout();
        menuStrip.Font = new System.Drawing.Font(ResourceStringCache.GetString(123342221), 9f);
        menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[1]
        {
            fileMenuItem
        });
        menuStrip.Location = new System.Drawing.Point(0, 0);
        menuStrip.Name = ResourceStringCache.GetString(123375181);
        menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        menuStrip.Size = new System.Drawing.Size(264, 24);
        menuStrip.TabIndex = 134;
        menuStrip.Text = ResourceStringCache.GetString(123375181);
        fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2]
        {
            openMenuItem,
            saveMenuItem
        });
        fileMenuItem.Name = ResourceStringCache.GetString(123342238);
        fileMenuItem.Size = new System.Drawing.Size(37, 20);
        fileMenuItem.Text = ResourceStringCache.GetString(123378111);
        openMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123342266));
        openMenuItem.Name = ResourceStringCache.GetString(123341389);
        openMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
        openMenuItem.Size = new System.Drawing.Size(180, 22);
        openMenuItem.Text = ResourceStringCache.GetString(123341406);
        openMenuItem.Click += ImportPoints;
        saveMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject(ResourceStringCache.GetString(123341419));
        saveMenuItem.Name = ResourceStringCache.GetString(123355039);
        saveMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
        saveMenuItem.Size = new System.Drawing.Size(180, 22);
        saveMenuItem.Text = ResourceStringCache.GetString(123341436);
        saveMenuItem.Click += ExportPoints;
        okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        okButton.Location = new System.Drawing.Point(177, 376);
        okButton.Name = ResourceStringCache.GetString(123383933);
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 135;
        okButton.Text = ResourceStringCache.GetString(123383811);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OkClicked;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(96, 376);
        cancelButton.Name = ResourceStringCache.GetString(123383839);
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 136;
        cancelButton.Text = ResourceStringCache.GetString(123383852);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += CancelClicked;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(264, 411);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        Controls.Add(menuStrip);
        MaximizeBox = false;
        MinimizeBox = false;
        base.Name = ResourceStringCache.GetString(123341315);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = ResourceStringCache.GetString(123341335);
        Load += OnFormLoad;
        menuStrip.ResumeLayout(false);
        menuStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
