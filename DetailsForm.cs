/*
 * Shows a tree of labelled values for the element the user left-clicks on the main form's canvas.
 * The constructor builds the tree from InitializeComponent, drops the demo-only branch when demo
 * mode is off, and sets a selection flag through ModelPart. Load restores the saved position and
 * hooks the canvas MouseDown handler. Each qualifying click writes values from the selected
 * element and its ReportItems entry into node texts, using figures from that entry when an element
 * value is zero or NaN. Double-clicks on two named nodes open or drive a ModulusDampingForm, which
 * later clicks keep in step, and closing unhooks the handler, restores tool state, clears the
 * outline list and repaints the canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
	//==========================================================================
	public sealed class DetailsForm 
    : System.Windows.Forms.Form
    //==========================================================================
	{
        //======================================================================
        // CONSTRUCTORS 
        //======================================================================
        public MainForm
            Context;
        /// <summary>
        /// Position copied into Location in DetailsForm_Load, each time the form loads. If no
        /// caller assigns it, it stays at the default Point (0,0).
        /// </summary>
        public Point
            SavedLocation;
        /// <summary>
        /// Element taken from ActiveSelection on the last qualifying left click. It is null until
        /// such a click happens, and the double-click handler checks for that before it opens the
        /// curve form.
        /// </summary>
        private Element
            selectedElement;
        /// <summary>
        /// Curve window created by a double-click on the node whose Name is key 123398880, and null
        /// until then. Canvas clicks reload its points and curves for each new element. A
        /// double-click on the node keyed 123398896 toggles its input curve.
        /// </summary>
        private ModulusDampingForm
            curveForm;
        /// <summary>
        /// Snapshot of the window title, taken at the end of SetNodeTexts. Nothing in this class
        /// reads it back.
        /// </summary>
        internal string savedTitle;
        /// <summary>
        /// InitializeComponent never assigns this container. It therefore stays null, and the null
        /// check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The one control, docked to fill the form. The node Names assigned in InitializeComponent
        /// are the keys that the string indexers in the handlers look up, while SetNodeTexts
        /// addresses the same nodes by position.
        /// </summary>
        internal System.Windows.Forms.TreeView infoTree;
		//----------------------------------------------------------------------
		public DetailsForm(MainForm mainForm)
			//------------------------------------------------------------------
		{
			// Has to run first: the branch removal below and every handler reach nodes that exist
			// only after this call has built the tree.
			InitializeComponent();
            
            //------------------------
            this.Context = mainForm;
			// When IsDemoMode is off, the optional branch is removed from the root by key. From then on
			// every later child of the root sits one index lower, and SetNodeTexts allows for
			// that.
			if (!mainForm.IsDemoMode) {
                // In designer order this branch is root child 6 of 8, just before the last branch,
                // so removing it moves only that last branch, from index 7 to 6. The string
                // indexer of TreeNodeCollection returns the first child whose Name equals the key.
                this.infoTree.Nodes[0].Nodes
                    [ResourceStringCache.GetString(123396275)].Remove();
            }
            // This call passes true here, and FormClosed makes the same call with false. The two
            // calls bracket the form's open period.
            ModelPart.SetItemValue(
                0,
                ToolKind.zoneSelectd,
                true,
                100);
            // Switches the main form's renderer to page 0 when the form is built. Nothing in this
            // class switches it back on close.
            mainForm.Renderer.ShowPage(
                0);
        }
        //======================================================================
        // EVENTS 
        //======================================================================
        //----------------------------------------------------------------------
        internal void SetNodeTexts()
            //------------------------------------------------------------------
        {
            // Position among the root's children. Starting at 1 means root child 0 keeps its
            // designer text here, and each count++ below steps to the next root child in designer
            // order.
            int count = 1;
            // Localized window title, copied into savedTitle at the end of this method.
            this.Text
                = ResourceStringCache.GetString(123396416);
            this.infoTree.
                Nodes[0].Text
                = ResourceStringCache.GetString(123396432);
            // Positions in this block follow the child layout of root child 1 as built in
            // InitializeComponent. Reordering or inserting designer children there changes which
            // node each string lands on.
            this.infoTree.Nodes[0].Nodes[
                count].Text
                = ResourceStringCache.GetString(123396453);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[0].Text
                    = ResourceStringCache.GetString(123396470);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[1].Text
                    = ResourceStringCache.GetString(123396353);
            // Reaches grandchildren under child 1 of the current branch, so this step depends on
            // the designer nesting as well as on order.
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[1].Nodes[0].Text
                    = ResourceStringCache.GetString(123396380);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[1].Nodes[1].Text
                    = ResourceStringCache.GetString(123396410);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[2].Text
                = ResourceStringCache.GetString(123396559);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[3].Text
                = ResourceStringCache.GetString(123396561);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[4].Text
                    = ResourceStringCache.GetString(123396600);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[5].Text
                    = ResourceStringCache.GetString(123396487);
            // Uses the same string key as the grandchild set just above, so both nodes show the
            // same text.
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[6].Text
                    = ResourceStringCache.GetString(123396380);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[7].Text
                    = ResourceStringCache.GetString(123396515);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[8].Text
                    = ResourceStringCache.GetString(123396410);
            // Moves to root child 2. Children 2 to 5 come before the optional branch, so their
            // indices do not depend on demo mode.
            count++;
            this.infoTree.Nodes[0].Nodes[
                count].Text
                = ResourceStringCache.GetString(123396533);
            count++;
            this.infoTree.Nodes[0].Nodes[
                count].Text
                = ResourceStringCache.GetString(123399769);
            count++;
            this.infoTree.Nodes[0].Nodes[
                count].Text
                = ResourceStringCache.GetString(123399788);
            count++;
            this.infoTree.Nodes[0].Nodes[
                count].Text
                = ResourceStringCache.GetString(123399806);
            // Trace: count is 5 after the four steps above. In demo mode the optional branch is
            // still present and takes 6, and the last branch then gets 7. Without demo mode this
            // block is skipped and the last branch gets 6.
            if (Context.IsDemoMode)
            {
                count++;
                this.infoTree.Nodes[0].Nodes[
                    count].Text
                        = ResourceStringCache.GetString(123396275);
                this.infoTree.Nodes[0].Nodes[
                    count].Nodes[0].Text
                        = ResourceStringCache.GetString(123399707);
                this.infoTree.Nodes[0].Nodes[
                    count].Nodes[1].Text
                        = ResourceStringCache.GetString(123399712);
                this.infoTree.Nodes[0].Nodes[
                    count].Nodes[2].Text
                        = ResourceStringCache.GetString(123399873);
            }
            // Last root branch. Its four children each get a heading, and each one's child 1 gets
            // the same string key, 123399909.
            count++;
            this.infoTree.Nodes[0].Nodes[
               count].Text
               = ResourceStringCache.GetString(123384830);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[0].Text
                    = ResourceStringCache.GetString(123399914);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[0].Nodes[1].Text
                    = ResourceStringCache.GetString(123399909);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[1].Text
                    = ResourceStringCache.GetString(123399817);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[1].Nodes[1].Text
                    = ResourceStringCache.GetString(123399909);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[2].Text
                    = ResourceStringCache.GetString(123399812);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[2].Nodes[1].Text
                    = ResourceStringCache.GetString(123399909);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[3].Text
                    = ResourceStringCache.GetString(123399831);
            this.infoTree.Nodes[0].Nodes[
                count].Nodes[3].Nodes[1].Text
                    = ResourceStringCache.GetString(123399909);
            // Taken only after the title has been assigned above, so it holds the localized title
            // rather than the designer title.
            this.savedTitle = this.Text;
        }
        //----------------------------------------------------------------------
        private void
            DetailsForm_Load
            (object sender
            , EventArgs e)
            //------------------------------------------------------------------
        {
            // Applies the position a caller stored in SavedLocation.
            Location = SavedLocation;
            // Expands the root, then two first-level branches found by Name key. A key that
            // matches no child returns null, so these keys have to match the Names set in
            // InitializeComponent.
            this.infoTree.Nodes[0].Expand();
            this.infoTree.Nodes[0].Nodes[
                ResourceStringCache.GetString(123399842)].Expand();
            this.infoTree.Nodes[0].Nodes[
                ResourceStringCache.GetString(123396453)].Expand();
            // Subscribed here and removed in FormClosed. Both use a new delegate over the same
            // instance method, and C# delegate equality treats those as equal, so the -= there
            // removes this subscription.
            this.Context
                .Canvas
                .MouseDown
                    += new MouseEventHandler(
                        Canvas_MouseDown);
        }
        //----------------------------------------------------------------------
        private void
            Canvas_MouseDown(object sender
            , MouseEventArgs e)
            //------------------------------------------------------------------
        {
            // Only a left click while something is selected updates the panel. Any other click
            // leaves the previous element's texts and outline as they are.
            if ((e.Button == MouseButtons.Left)
                && (ActiveSelection.CurrentElement != null))
            {
                // Kept in the field so that a later double-click opens the curve form for this
                // same element.
                this.selectedElement
                    = ActiveSelection.CurrentElement;
                 // An open curve form is refreshed for the new element before the tree texts
                 // change. LoadCurvePoints runs before RebuildCurves, both with the same element.
                 if (curveForm != null) 
                {
                    this.curveForm.LoadCurvePoints(this.selectedElement);
                    this.curveForm.RebuildCurves(this.selectedElement);
                }
                // Replaces the shared outline list instead of clearing it, then adds one outline.
                // After this step the list holds only the clicked element's outline, and
                // FormClosed replaces it again with an empty list.
                HistoryCleaner
                    .Outlines
                    = new List<List<PointF>>();
                // Takes the points of nodes 0 to 3 in that order, so the element must have at
                // least four nodes. Any further nodes are left out of the outline.
                List<PointF> outline
                    = new List<PointF>
                { 
                        selectedElement.GetNodes()[0].GetPoint()
                        , selectedElement.GetNodes()[1].GetPoint()
                        , selectedElement.GetNodes()[2].GetPoint()
                        , selectedElement.GetNodes()[3].GetPoint()
                    };
                HistoryCleaner.Outlines.Add(outline
                    );
                // Entry at the element's MaterialIndex. When it is null nothing below runs, and
                // the tree keeps the texts from the previous selection.
                StochasticVariable material
                    = this.Context.ReportItems[selectedElement.MaterialIndex];
                if (material != null)
                {
                    // The next four values come from the element and switch to a figure from the
                    // entry when they are 0 or NaN. For example, a SeriesWMean of 0 makes density
                    // show material.Mean() instead.
                    float density
                        = selectedElement.SeriesWMean;
                    if (
                        (density == 0f)
                        || (float.IsNaN(density) == true)
                        )
                    {
                        density = material.Mean();
                    }
                    // For this value the fallback is material.Minimum().
                    float poisson
                        = selectedElement.SamplesAlphaMean;
                    if (
                        (poisson == 0f)
                        || (float.IsNaN(poisson) == true)
                        )
                    {
                        poisson = material.Minimum();
                    }
                    // SortKey is scaled by 1000, so a SortKey of 25 gives 25000. Only a result of
                    // 0 or NaN switches to material.Scale().
                    float young
                        = selectedElement.SortKey
                        * 1000f;
                    if (
                        (young == 0f)
                        || (float.IsNaN(young) == true)
                        )
                    {
                        young = material.Scale();
                    }
                    // Uses the raw SortKey and SeriesWMean, not the density and young values after
                    // fallback. Trace: SortKey 20 and SeriesWMean 18 give 20000 / 18 = 1111.1,
                    // times 9.81 = 10900, and the square root is about 104.4. Both values at zero
                    // give 0/0 = NaN, which selects material.Threshold().
                    float celerity
                        = Convert
                        .ToSingle(
                        Math
                        .Sqrt(
                        (selectedElement.SortKey * 1000f) / selectedElement.SeriesWMean * 9.81));
                    if (
                        (celerity == 0f)
                        || (float.IsNaN(celerity) == true)
                        )
                    {
                        celerity = material.Threshold();
                    }
                    // Scaled by 100, so 0.35 shows as 35. Unlike the three values above, only zero
                    // triggers the fallback, so a NaN value reaches the text as it is.
                    float capaCalo
                    = selectedElement.SamplesEpsilonMean
                        * 100f;
                    if (capaCalo == 0f)
                    {
                        // Fallback is the entry's Maximum() divided by 100. The entry is read
                        // again from ReportItems rather than through the material variable.
                        capaCalo
                        = Context.ReportItems[selectedElement.MaterialIndex].Maximum()
                        / 100f;
                    }
                    //------------------------
                    this.infoTree.
                        Nodes[0].Text
                        = ResourceStringCache.GetString(123399859)
                        + selectedElement.Id;
                    // The branch keyed 123399842 gets offset, center and weight in its children 0
                    // to 2, which are treeNode2 to treeNode4 in InitializeComponent. Number
                    // formats are themselves strings from ResourceStringCache, so the displayed
                    // precision depends on those strings.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399842)].Nodes[0].Text
                        = ResourceStringCache.GetString(123400003)
                        + selectedElement.Offset.ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123400030);
                    // Center X and Y use the same format and are joined by a separator string.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399842)].Nodes[1].Text
                        = ResourceStringCache.GetString(123400043)
                        + selectedElement.Center.X.ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123381839)
                        + selectedElement.Center.Y.ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123400058);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399842)].Nodes[2].Text
                        = ResourceStringCache.GetString(123400049)
                        + selectedElement.Weight.ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123400058);
                    //------------------------
                    string modelType
                        = Context.ReportItems[selectedElement.MaterialIndex].Name();
                    // A type name equal to one particular string is replaced by another string
                    // before display. Any other name is shown as it is.
                    if (modelType == ResourceStringCache.GetString(123399939)
                        )
                    {
                        modelType = ResourceStringCache.GetString(123372436);
                    }
                    // Heading of the branch keyed 123396453 becomes a label plus the type name.
                    // The heading is overwritten on each click and never reset.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Text
                        = ResourceStringCache.GetString(123399960)
                        + modelType;
                    // The two checks on Id cover all cases, so exactly one of two texts is written
                    // to child 0 on each click. Id 0 is also the value for which the double-click
                    // handler refuses to open the curve form.
                    if (
                        Context.ReportItems[selectedElement.MaterialIndex]
                        .Id() == 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[0].Text
                            = ResourceStringCache.GetString(123399983);
                    }
                    if (
                        Context.ReportItems[selectedElement.MaterialIndex]
                        .Id() != 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[0].Text
                            = ResourceStringCache.GetString(123400139);
                    }
                    // Children 1 to 6 receive, in order, density, poisson, young, celerity,
                    // capaCalo and the element's Preload, each value after its fallback.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[1].Text
                        = ResourceStringCache.GetString(123400148)
                        + density.ToString(ResourceStringCache.GetString(123385388))
                        + ResourceStringCache.GetString(123400184);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[2].Text
                        = ResourceStringCache.GetString(123400075)
                        + poisson.ToString(ResourceStringCache.GetString(123381830));
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[3].Text
                        = ResourceStringCache.GetString(123400093)
                        + young.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[4].Text
                        = ResourceStringCache.GetString(123399246)
                        + celerity.ToString(ResourceStringCache.GetString(123384335))
                        + ResourceStringCache.GetString(123399250);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[5].Text
                        = ResourceStringCache.GetString(123399279)
                        + capaCalo.ToString(ResourceStringCache.GetString(123385388))
                        + ResourceStringCache.GetString(123381218);
                    // Preload is shown as stored, with no zero or NaN fallback.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123396453)].Nodes[6].Text
                        = ResourceStringCache.GetString(123399281)
                        + selectedElement.Preload.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    //------------------------
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399195)].Nodes[0].Nodes[0].Text
                        = ResourceStringCache.GetString(123399208)
                        + selectedElement.Strength.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    // Stress uses the same format and suffix strings as young and Preload.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399195)].Nodes[0].Nodes[1].Text
                        = ResourceStringCache.GetString(123399225)
                        + selectedElement.Stress.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399195)].Nodes[1].Nodes[0].Text
                        = ResourceStringCache.GetString(123399370)
                        + selectedElement.Response.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399195)].Nodes[1].Nodes[1].Text
                        = ResourceStringCache.GetString(123399387)
                        + selectedElement.NetStress.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    //------------------------
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399380)].Nodes[0].Nodes[0].Text
                        = ResourceStringCache.GetString(123399416)
                        + selectedElement.SigmaX.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399380)].Nodes[0].Nodes[1].Text
                        = ResourceStringCache.GetString(123399304)
                        + selectedElement.SigmaY.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399380)].Nodes[0].Nodes[2].Text
                        = ResourceStringCache.GetString(123399320)
                        + selectedElement.Tau.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399380)].Nodes[1].Nodes[0].Text
                        = ResourceStringCache.GetString(123399336)
                        + selectedElement.PrincipalStressMax.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399380)].Nodes[1].Nodes[1].Text
                        = ResourceStringCache.GetString(123399359)
                        + selectedElement.PrincipalStressMin.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123400115);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399380)].Nodes[1].Nodes[2].Text
                        = ResourceStringCache.GetString(123399502)
                        + selectedElement.PrincipalAngle.ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123399516);
                    // Child 0 of this branch is the node whose double-click toggles the curve
                    // form's input curve, and its text here carries SeriesXMean.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399788)].Nodes[0].Text
                        = ResourceStringCache.GetString(123399531)
                        + selectedElement.SeriesXMean.ToString(ResourceStringCache.GetString(123400098))
                        + ResourceStringCache.GetString(123381218);
                    // Mean of ldf over nodes 0 to 3; for example, 1, 2, 3 and 6 give 12 / 4 = 3.
                    // Each node's own ldf is shown again under that node below.
                    float localCoordsX
                        = (selectedElement.GetNodes()[0].ldf
                        + selectedElement.GetNodes()[1].ldf
                        + selectedElement.GetNodes()[2].ldf
                        + selectedElement.GetNodes()[3].ldf)
                        / 4f;
                    // Same four-node mean, taken for ldg.
                    float localCoordsY
                        = (selectedElement.GetNodes()[0].ldg
                        + selectedElement.GetNodes()[1].ldg
                        + selectedElement.GetNodes()[2].ldg
                        + selectedElement.GetNodes()[3].ldg)
                        / 4f;
                    // The branch keyed 123399544 shows the two means with the same labels and
                    // format as the per-node values further down.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399544)].Nodes[0].Text
                        = ResourceStringCache.GetString(123399430)
                        + localCoordsX.ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123399544)].Nodes[1].Text
                        = ResourceStringCache.GetString(123399444)
                        + localCoordsY.ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    //------------------------
                    if (Context.IsDemoMode)
                    {
                        // Runs only in demo mode, because the constructor removed this branch
                        // otherwise and the key lookup would find no node.
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123396275)].Nodes[0].Text
                            = ResourceStringCache.GetString(123399482)
                            + selectedElement.SeriesAMean.ToString(ResourceStringCache.GetString(123380117));
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123396275)].Nodes[1].Text
                            = ResourceStringCache.GetString(123399622)
                            + selectedElement.Pressure.ToString(ResourceStringCache.GetString(123380117));
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123396275)].Nodes[2].Text
                            = ResourceStringCache.GetString(123399654)
                            + selectedElement.SeriesCMean.ToString(ResourceStringCache.GetString(123380117));
                        // SeriesBMean is scaled by 100 before formatting, so 0.25 gives 25,
                        // followed by a suffix string.
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123396275)].Nodes[3].Text
                            = ResourceStringCache.GetString(123399566)
                            + (selectedElement.SeriesBMean * 100f).ToString(ResourceStringCache.GetString(123381858))
                            + ResourceStringCache.GetString(123385619);
                    }
                    //------------------------
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Text
                        = ResourceStringCache.GetString(123399586)
                        + selectedElement.GetNodes()[0].Number
                        + ResourceStringCache.GetString(123378676)
                        + selectedElement.GetNodes()[0].X
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123375652)
                        + selectedElement.GetNodes()[0].Y
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123399613);
                    // The heading just written shows the node's Number, X and Y. The five ifs that
                    // follow are independent and map BoundaryFlag values 0 to 4 to one text each
                    // for child 0. Any other value writes nothing, so that child keeps its text
                    // from the previous element or from the designer.
                    if (
                        selectedElement.GetNodes()[0].BoundaryFlag
                        == 0
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[0].Text
                            = ResourceStringCache.GetString(123398731);
                    }
                    if (
                        selectedElement.GetNodes()[0].BoundaryFlag
                        == 1
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[0].Text
                            = ResourceStringCache.GetString(123398745);
                    }
                    if (
                        selectedElement.GetNodes()[0].BoundaryFlag
                        == 2
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[0].Text
                            = ResourceStringCache.GetString(123398753);
                    }
                    if (
                        selectedElement.GetNodes()[0].BoundaryFlag
                        == 3
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[0].Text
                            = ResourceStringCache.GetString(123398665);
                    }
                    if (
                        selectedElement.GetNodes()[0].BoundaryFlag
                        == 4
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[0].Text
                            = ResourceStringCache.GetString(123398672);
                    }
                    //------------------------
                    if (selectedElement.GetNodes()[0].Marker == 0)
                    {
                        // Marker counts only as zero or non-zero, so exactly one of the two texts
                        // is written to child 1.
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[1].Text
                            = ResourceStringCache.GetString(123398711);
                    }
                    if (selectedElement.GetNodes()[0].Marker != 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[1].Text
                            = ResourceStringCache.GetString(123398872);
                    }
                    // Children 2 and 3 show this node's own ldf and ldg, with the same labels as
                    // the element-level means. The four nodes' values therefore average to those
                    // figures.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[2].Text
                        = ResourceStringCache.GetString(123399430)
                        + selectedElement.GetNodes()[0].ldf
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[0].Nodes[3].Text
                        = ResourceStringCache.GetString(123399444)
                        + selectedElement.GetNodes()[0].ldg
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    //------------------------
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Text
                        = ResourceStringCache.GetString(123399586)
                        + selectedElement.GetNodes()[1].Number
                        + ResourceStringCache.GetString(123378676)
                        + selectedElement.GetNodes()[1].X
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123375652)
                        + selectedElement.GetNodes()[1].Y
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123399613);
                    // Same five-way BoundaryFlag choice as for node 0, here for node 1.
                    if (
                        selectedElement.GetNodes()[1].BoundaryFlag == 0
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[0].Text
                            = ResourceStringCache.GetString(123398731);
                    }
                    if (
                        selectedElement.GetNodes()[1].BoundaryFlag == 1
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[0].Text
                            = ResourceStringCache.GetString(123398745);
                    }
                    if (
                        selectedElement.GetNodes()[1].BoundaryFlag == 2
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[0].Text
                            = ResourceStringCache.GetString(123398753);
                    }
                    if (
                        selectedElement.GetNodes()[1].BoundaryFlag == 3
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[0].Text
                            = ResourceStringCache.GetString(123398665);
                    }
                    if (
                        selectedElement.GetNodes()[1].BoundaryFlag == 4
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[0].Text
                            = ResourceStringCache.GetString(123398672);
                    }
                    //------------------------
                    if (selectedElement.GetNodes()[1].Marker == 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[1].Text
                            = ResourceStringCache.GetString(123398711);
                    }
                    if (selectedElement.GetNodes()[1].Marker != 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[1].Text
                            = ResourceStringCache.GetString(123398872);
                    }
                    // Node 1's own ldf and ldg, formatted as for node 0.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[2].Text
                        = ResourceStringCache.GetString(123399430)
                        + selectedElement.GetNodes()[1].ldf
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[1].Nodes[3].Text
                        = ResourceStringCache.GetString(123399444)
                        + selectedElement.GetNodes()[1].ldg
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    //------------------------
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Text
                        = ResourceStringCache.GetString(123399586)
                        + selectedElement.GetNodes()[2].Number
                        + ResourceStringCache.GetString(123378676)
                        + selectedElement.GetNodes()[2].X
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123375652)
                        + selectedElement.GetNodes()[2].Y
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123399613);
                    // Same BoundaryFlag choice, here for node 2.
                    if (
                        selectedElement.GetNodes()[2].BoundaryFlag == 0
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[0].Text
                            = ResourceStringCache.GetString(123398731);
                    }
                    if (
                        selectedElement.GetNodes()[2].BoundaryFlag == 1
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[0].Text
                            = ResourceStringCache.GetString(123398745);
                    }
                    if (
                        selectedElement.GetNodes()[2].BoundaryFlag == 2
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[0].Text
                            = ResourceStringCache.GetString(123398753);
                    }
                    if (
                        selectedElement.GetNodes()[2].BoundaryFlag == 3
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[0].Text
                            = ResourceStringCache.GetString(123398665);
                    }
                    if (
                        selectedElement.GetNodes()[2].BoundaryFlag == 4
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[0].Text
                            = ResourceStringCache.GetString(123398672);
                    }
                    //------------------------
                    if (selectedElement.GetNodes()[2].Marker == 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[1].Text
                            = ResourceStringCache.GetString(123398711);
                    }
                    if (selectedElement.GetNodes()[2].Marker != 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[1].Text
                            = ResourceStringCache.GetString(123398872);
                    }
                    // Node 2's own ldf and ldg.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[2].Text
                        = ResourceStringCache.GetString(123399430)
                        + selectedElement.GetNodes()[2].ldf
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[2].Nodes[3].Text
                        = ResourceStringCache.GetString(123399444)
                        + selectedElement.GetNodes()[2].ldg
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    //------------------------
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Text
                        = ResourceStringCache.GetString(123399586)
                        + selectedElement.GetNodes()[3].Number
                        + ResourceStringCache.GetString(123378676)
                        + selectedElement.GetNodes()[3].X
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123375652)
                        + selectedElement.GetNodes()[3].Y
                        .ToString(ResourceStringCache.GetString(123381830))
                        + ResourceStringCache.GetString(123399613);
                    // Same BoundaryFlag choice, here for node 3, the last of the four nodes used
                    // above.
                    if (
                        selectedElement.GetNodes()[3].BoundaryFlag == 0
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[0].Text
                            = ResourceStringCache.GetString(123398731);
                    }
                    if (
                        selectedElement.GetNodes()[3].BoundaryFlag == 1
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[0].Text
                            = ResourceStringCache.GetString(123398745);
                    }
                    if (
                        selectedElement.GetNodes()[3].BoundaryFlag == 2
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[0].Text
                            = ResourceStringCache.GetString(123398753);
                    }
                    if (
                        selectedElement.GetNodes()[3].BoundaryFlag == 3
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[0].Text
                            = ResourceStringCache.GetString(123398665);
                    }
                    if (
                        selectedElement.GetNodes()[3].BoundaryFlag == 4
                        )
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[0].Text
                            = ResourceStringCache.GetString(123398672);
                    }
                    //------------------------
                    if (selectedElement.GetNodes()[3].Marker == 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[1].Text
                            = ResourceStringCache.GetString(123398711);
                    }
                    if (selectedElement.GetNodes()[3].Marker != 0)
                    {
                        this.infoTree.
                            Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[1].Text
                            = ResourceStringCache.GetString(123398872);
                    }
                    // Node 3's own ldf and ldg, which completes the four values averaged earlier.
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[2].Text
                        = ResourceStringCache.GetString(123399430)
                        + selectedElement.GetNodes()[3].ldf
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    this.infoTree.
                        Nodes[0].Nodes[ResourceStringCache.GetString(123384830)].Nodes[3].Nodes[3].Text
                        = ResourceStringCache.GetString(123399444)
                        + selectedElement.GetNodes()[3].ldg
                            .ToString(ResourceStringCache.GetString(123380117))
                        + ResourceStringCache.GetString(123372536);
                    //------------------------
                }
            }
        }
        //----------------------------------------------------------------------
        private void
            infoTree_NodeMouseDoubleClick
            (object sender
            , TreeNodeMouseClickEventArgs e)
            //------------------------------------------------------------------
        {
            // Opens the curve form only for the node named by key 123398880, which is child 0 of
            // the branch keyed 123396453. It also needs a selected element and a ReportItems entry
            // whose Id is not 0.
            if ((e.Node.Name
                == ResourceStringCache.GetString(123398880))
                && (this.selectedElement != null) // au moins un element selectionne
                && (Context.ReportItems[this.selectedElement.MaterialIndex]
                    .Id() != 0)
                )
            {
                // These static settings are assigned before the constructor call below, so they
                // are already set when it runs.
                ModulusDampingForm.Project = Context;
                // Places the new window 2 pixels to the right of this form's outer edge, aligned
                // with its top. For example, this form at (100, 50) and 290 wide gives (392, 50).
                ModulusDampingForm.FormLocation = new Point(
                    Location.X + this.Width + 2, Location.Y);
                // Each qualifying double-click creates a new form and overwrites the field, so
                // canvas clicks update only the newest one.
                this.curveForm = new ModulusDampingForm(
                    this.selectedElement);
                // Shown modeless, with this form as owner.
                this.curveForm.Show(this);
            }
            // The node keyed 123398896 is child 0 of the branch keyed 123399788. A double-click on
            // it toggles the input curve only when a curve form already exists; otherwise nothing
            // happens.
            if ((e.Node.Name
                == ResourceStringCache.GetString(123398896))
                && (this.selectedElement != null) // au moins un element selectionne
                && (Context.ReportItems[this.selectedElement.MaterialIndex]
                    .Id() != 0)
                && (curveForm != null)
                )
            {
                this.curveForm.
                    ToggleInputCurve();
            }
        }
        //----------------------------------------------------------------------
        private void
            DetailsForm_Resize
            (object sender
            , EventArgs e)
            //------------------------------------------------------------------
        {
            // Resets the width to 290 on every resize, so dragging the frame changes only the
            // height.
            Width = 290;
        }
        //----------------------------------------------------------------------
        private void
            DetailsForm_FormClosed
            (object sender
            , FormClosedEventArgs e)
            //------------------------------------------------------------------
        {
            // Undoes the Load subscription, so canvas clicks no longer reach this closed form.
            this.Context
                .Canvas
                .MouseDown
                    -= new MouseEventHandler(
                        Canvas_MouseDown);
            // Sets the tool button's Tag and image from ResourceStringCache and Icons.
            this.Context.ToolButtonLabelA
                .Tag
                    = ResourceStringCache
                    .GetString(123398788);
            this.Context.ToolButtonLabelA
                .Image
                    = Icons.jpz();
            // The polygon selector is reactivated, with four true arguments, only when the main
            // form is in Region edit mode.
            if (this.Context.CurrentEditMode
                == MainForm.EditMode.Region)
            {
                PolygonSelector.Activate(
                    true
                    , true
                    , true
                    , true);
            }
            // A new empty list drops the outline stored by Canvas_MouseDown before the canvas is
            // repainted below.
            HistoryCleaner
                    .Outlines
                    = new List<List<PointF>>();
            // Clears the flag set in the constructor, using the same arguments except false.
            ModelPart.SetItemValue(
                0,
                ToolKind.zoneSelectd,
                false,
                100);
            // Requests a repaint of the canvas after the outline and flag changes above.
            this.Context
                .Canvas.Invalidate();
        }
        //----------------------------------------------------------------------
        private void
            DetailsForm_KeyDown
            (object sender
            , KeyEventArgs e)
            //------------------------------------------------------------------
        {
            // KeyPreview is set in InitializeComponent, so the form sees keys before the tree
            // does, and Escape closes it even while the tree has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        //----------------------------------------------------------------------
        protected override void
            Dispose(bool disposing)
            //------------------------------------------------------------------
        {
            // components is never assigned in InitializeComponent, so as written only base.Dispose
            // does any work here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        //----------------------------------------------------------------------
        private void
            InitializeComponent()
            //------------------------------------------------------------------
        {
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398804));
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398816));
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398832));
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399842), new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123396353));
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123396559));
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398979));
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399004));
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123396600));
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123396410));
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399035));
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123396453), new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398919));
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398953));
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398963), new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399104));
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399145));
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399154), new System.Windows.Forms.TreeNode[] {
            treeNode17,
            treeNode18});
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123396533), new System.Windows.Forms.TreeNode[] {
            treeNode16,
            treeNode19});
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398919));
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398953));
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399067));
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398963), new System.Windows.Forms.TreeNode[] {
            treeNode21,
            treeNode22,
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399085));
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399094));
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398239));
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398254), new System.Windows.Forms.TreeNode[] {
            treeNode25,
            treeNode26,
            treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398263), new System.Windows.Forms.TreeNode[] {
            treeNode24,
            treeNode28});
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398170));
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399788), new System.Windows.Forms.TreeNode[] {
            treeNode30});
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398179));
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398194));
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398337), new System.Windows.Forms.TreeNode[] {
            treeNode32,
            treeNode33});
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399707));
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123399712));
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398382));
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398390));
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123396275), new System.Windows.Forms.TreeNode[] {
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38});
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398315));
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398308));
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398179));
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398194));
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398479), new System.Windows.Forms.TreeNode[] {
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43});
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398315));
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398308));
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398179));
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398194));
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398489), new System.Windows.Forms.TreeNode[] {
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48});
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398315));
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398308));
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398179));
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398194));
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398507), new System.Windows.Forms.TreeNode[] {
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53});
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398315));
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398308));
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398179));
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398194));
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398501), new System.Windows.Forms.TreeNode[] {
            treeNode55,
            treeNode56,
            treeNode57,
            treeNode58});
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123384830), new System.Windows.Forms.TreeNode[] {
            treeNode44,
            treeNode49,
            treeNode54,
            treeNode59});
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode(ResourceStringCache.GetString(123398519), new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode13,
            treeNode20,
            treeNode29,
            treeNode31,
            treeNode34,
            treeNode39,
            treeNode60});
            this.infoTree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // infoTree
            // 
            this.infoTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoTree.FullRowSelect = true;
            this.infoTree.Location = new System.Drawing.Point(0, 0);
            this.infoTree.Name = ResourceStringCache.GetString(123398400);
            treeNode2.Name = ResourceStringCache.GetString(123398442);
            treeNode2.Text = ResourceStringCache.GetString(123398804);
            treeNode3.Name = ResourceStringCache.GetString(123398459);
            treeNode3.Text = ResourceStringCache.GetString(123398816);
            treeNode4.Name = ResourceStringCache.GetString(123372076);
            treeNode4.Text = ResourceStringCache.GetString(123398832);
            treeNode5.Name = ResourceStringCache.GetString(123399842);
            treeNode5.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode5.Text = ResourceStringCache.GetString(123399842);
            treeNode6.Name = ResourceStringCache.GetString(123398880);
            treeNode6.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode6.Text = ResourceStringCache.GetString(123396353);
            treeNode7.Name = ResourceStringCache.GetString(123398452);
            treeNode7.Text = ResourceStringCache.GetString(123396559);
            treeNode8.Name = ResourceStringCache.GetString(123398599);
            treeNode8.Text = ResourceStringCache.GetString(123398979);
            treeNode9.Name = ResourceStringCache.GetString(123398610);
            treeNode9.Text = ResourceStringCache.GetString(123399004);
            treeNode10.Name = ResourceStringCache.GetString(123398637);
            treeNode10.Text = ResourceStringCache.GetString(123396600);
            treeNode11.Name = ResourceStringCache.GetString(123398648);
            treeNode11.Text = ResourceStringCache.GetString(123396410);
            treeNode12.Name = ResourceStringCache.GetString(123398539);
            treeNode12.Text = ResourceStringCache.GetString(123399035);
            treeNode13.Name = ResourceStringCache.GetString(123396453);
            treeNode13.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode13.Text = ResourceStringCache.GetString(123396453);
            treeNode14.Name = ResourceStringCache.GetString(123398535);
            treeNode14.Text = ResourceStringCache.GetString(123398919);
            treeNode15.Name = ResourceStringCache.GetString(123398547);
            treeNode15.Text = ResourceStringCache.GetString(123398953);
            treeNode16.Name = ResourceStringCache.GetString(123398575);
            treeNode16.Text = ResourceStringCache.GetString(123398963);
            treeNode17.Name = ResourceStringCache.GetString(123398583);
            treeNode17.Text = ResourceStringCache.GetString(123399104);
            treeNode18.Name = ResourceStringCache.GetString(123401795);
            treeNode18.Text = ResourceStringCache.GetString(123399145);
            treeNode19.Name = ResourceStringCache.GetString(123401823);
            treeNode19.Text = ResourceStringCache.GetString(123399154);
            treeNode20.Name = ResourceStringCache.GetString(123401851);
            treeNode20.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode20.Text = ResourceStringCache.GetString(123396533);
            treeNode21.Name = ResourceStringCache.GetString(123401736);
            treeNode21.Text = ResourceStringCache.GetString(123398919);
            treeNode22.Name = ResourceStringCache.GetString(123401755);
            treeNode22.Text = ResourceStringCache.GetString(123398953);
            treeNode23.Name = ResourceStringCache.GetString(123401750);
            treeNode23.Text = ResourceStringCache.GetString(123399067);
            treeNode24.Name = ResourceStringCache.GetString(123401761);
            treeNode24.Text = ResourceStringCache.GetString(123398963);
            treeNode25.Name = ResourceStringCache.GetString(123398535);
            treeNode25.Text = ResourceStringCache.GetString(123399085);
            treeNode26.Name = ResourceStringCache.GetString(123398547);
            treeNode26.Text = ResourceStringCache.GetString(123399094);
            treeNode27.Name = ResourceStringCache.GetString(123401928);
            treeNode27.Text = ResourceStringCache.GetString(123398239);
            treeNode28.Name = ResourceStringCache.GetString(123401924);
            treeNode28.Text = ResourceStringCache.GetString(123398254);
            treeNode29.Name = ResourceStringCache.GetString(123401959);
            treeNode29.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode29.Text = ResourceStringCache.GetString(123398263);
            treeNode30.Name = ResourceStringCache.GetString(123398896);
            treeNode30.Text = ResourceStringCache.GetString(123398170);
            treeNode31.Name = ResourceStringCache.GetString(123399788);
            treeNode31.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode31.Text = ResourceStringCache.GetString(123399788);
            treeNode32.Name = ResourceStringCache.GetString(123398539);
            treeNode32.Text = ResourceStringCache.GetString(123398179);
            treeNode33.Name = ResourceStringCache.GetString(123401928);
            treeNode33.Text = ResourceStringCache.GetString(123398194);
            treeNode34.Name = ResourceStringCache.GetString(123399544);
            treeNode34.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode34.Text = ResourceStringCache.GetString(123398337);
            treeNode35.Name = ResourceStringCache.GetString(123401928);
            treeNode35.Text = ResourceStringCache.GetString(123399707);
            treeNode36.Name = ResourceStringCache.GetString(123398535);
            treeNode36.Text = ResourceStringCache.GetString(123399712);
            treeNode37.Name = ResourceStringCache.GetString(123398547);
            treeNode37.Text = ResourceStringCache.GetString(123398382);
            treeNode38.Name = ResourceStringCache.GetString(123398583);
            treeNode38.Text = ResourceStringCache.GetString(123398390);
            treeNode39.Name = ResourceStringCache.GetString(123396275);
            treeNode39.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode39.Text = ResourceStringCache.GetString(123396275);
            treeNode40.Name = ResourceStringCache.GetString(123401867);
            treeNode40.Text = ResourceStringCache.GetString(123398315);
            treeNode41.Name = ResourceStringCache.GetString(123401862);
            treeNode41.Text = ResourceStringCache.GetString(123398308);
            treeNode42.Name = ResourceStringCache.GetString(123398547);
            treeNode42.Text = ResourceStringCache.GetString(123398179);
            treeNode43.Name = ResourceStringCache.GetString(123398583);
            treeNode43.Text = ResourceStringCache.GetString(123398194);
            treeNode44.Name = ResourceStringCache.GetString(123401873);
            treeNode44.Text = ResourceStringCache.GetString(123398479);
            treeNode45.Name = ResourceStringCache.GetString(123401900);
            treeNode45.Text = ResourceStringCache.GetString(123398315);
            treeNode46.Name = ResourceStringCache.GetString(123401919);
            treeNode46.Text = ResourceStringCache.GetString(123398308);
            treeNode47.Name = ResourceStringCache.GetString(123402058);
            treeNode47.Text = ResourceStringCache.GetString(123398179);
            treeNode48.Name = ResourceStringCache.GetString(123402054);
            treeNode48.Text = ResourceStringCache.GetString(123398194);
            treeNode49.Name = ResourceStringCache.GetString(123402066);
            treeNode49.Text = ResourceStringCache.GetString(123398489);
            treeNode50.Name = ResourceStringCache.GetString(123402093);
            treeNode50.Text = ResourceStringCache.GetString(123398315);
            treeNode51.Name = ResourceStringCache.GetString(123402104);
            treeNode51.Text = ResourceStringCache.GetString(123398308);
            treeNode52.Name = ResourceStringCache.GetString(123401995);
            treeNode52.Text = ResourceStringCache.GetString(123398179);
            treeNode53.Name = ResourceStringCache.GetString(123401991);
            treeNode53.Text = ResourceStringCache.GetString(123398194);
            treeNode54.Name = ResourceStringCache.GetString(123402002);
            treeNode54.Text = ResourceStringCache.GetString(123398507);
            treeNode55.Name = ResourceStringCache.GetString(123402029);
            treeNode55.Text = ResourceStringCache.GetString(123398315);
            treeNode56.Name = ResourceStringCache.GetString(123402040);
            treeNode56.Text = ResourceStringCache.GetString(123398308);
            treeNode57.Name = ResourceStringCache.GetString(123402187);
            treeNode57.Text = ResourceStringCache.GetString(123398179);
            treeNode58.Name = ResourceStringCache.GetString(123398637);
            treeNode58.Text = ResourceStringCache.GetString(123398194);
            treeNode59.Name = ResourceStringCache.GetString(123402182);
            treeNode59.Text = ResourceStringCache.GetString(123398501);
            treeNode60.Name = ResourceStringCache.GetString(123384830);
            treeNode60.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode60.Text = ResourceStringCache.GetString(123384830);
            treeNode61.Name = ResourceStringCache.GetString(123398539);
            treeNode61.NodeFont = new System.Drawing.Font(ResourceStringCache.GetString(123384327), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode61.Text = ResourceStringCache.GetString(123398519);
            this.infoTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode61});
            this.infoTree.Size = new System.Drawing.Size(274, 391);
            this.infoTree.TabIndex = 0;
            this.infoTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.infoTree_NodeMouseDoubleClick);
            // 
            // DetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 391);
            this.Controls.Add(this.infoTree);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = ResourceStringCache.GetString(123402193);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStringCache.GetString(123402214);
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DetailsForm_FormClosed);
            this.Load += new System.EventHandler(this.DetailsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DetailsForm_KeyDown);
            this.Resize += new System.EventHandler(this.DetailsForm_Resize);
            this.ResumeLayout(false);
        }
    }
