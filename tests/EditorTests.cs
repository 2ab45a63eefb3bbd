/*
 * Drives the editor form end to end. Ui.Run queues each test body to one background STA thread
 * that owns every form, waits for it and rethrows anything that failed there. Editor wraps a shown
 * frmMain and reaches its private fields and methods through reflection. Dialogs answers or closes
 * every other form from a timer, which also ticks inside modal loops. A test clicks menu items,
 * selects nodes, edits labels or opens the context menu, then calls Ui.Pump so queued messages run
 * before it asserts on the tree, title, result DataSet and browser text. A Dialogs must exist
 * before the click that opens a dialog, because forms already open when it is built are never
 * answered.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Drasazo.Finance.FpML;
using Xunit;

namespace draterex.FpMLPowerStation.Tests
{
    /// <summary>
    /// The editor's jobs, worked through frmMain as Main creates it, shown under Xvfb. Menu items
    /// are clicked; dialogs are answered from a timer on the form's thread.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Test input files live in the data folder beside the test assembly.
        /// </summary>
        static string Data(string name) => Path.Combine(Ui.DataDir, name);

        // ---------------------------------------------------------------- job 1

        [Fact]
        public void EditorStartShowsMenusAndDataFolderTreeWithoutErrorBox()
        {
            Ui.Run(() =>
            {
                // CloseAll is built before the Editor, so any message box the form shows while
                // starting is recorded in Seen and closed. An empty Seen therefore means none
                // appeared.
                using (var boxes = Dialogs.CloseAll())
                using (var ed = new Editor())
                {
                    Assert.Empty(boxes.Seen);
                    Assert.True(ed.F.Visible);
                    Assert.Equal("draterex FpML Editor", ed.F.Text);
                    var menu = ed.Get<MenuStrip>("menuStrip1");
                    // The top-level menu texts must match in this order; "&" marks the access key.
                    Assert.Equal(new[] { "&File", "&View", "Validate", "&Tools", "&Help" },
                        menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());

                    TreeNode root = ed.Get<TreeView>("tvDir").Nodes.Cast<TreeNode>().Single();
                    // Both sides drop a trailing "/", so the check holds whether or not either
                    // path ends in a separator.
                    Assert.Equal(Path.GetFullPath(Ui.BaseDir).TrimEnd('/'), root.Text.TrimEnd('/'));
                    string[] folders = root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    Assert.Contains("data", folders);
                    Assert.Contains("schema", folders);
                    Assert.Contains("codelist", folders);
                    // At start the single root is already expanded, showing its folders.
                    Assert.True(root.IsExpanded);
                }
            });
        }

        // ---------------------------------------------------------------- job 2

        [Fact]
        public void EditorOpenAndBrowseLoadTheFileIntoTreeTitleXmlAndTermSheet()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    // OpenWith queues a file pick for dlgOpen and clicks the item. It requires
                    // exactly one dialog to appear.
                    ed.OpenWith("openToolStripMenuItem", Data("ed-swap.xml"));
                    // The title takes the form "file: document type - program name".
                    Assert.Equal("ed-swap.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                    Assert.Equal("ed-swap.xml", ed.Get<TextBox>("txtFile").Text);
                    Assert.Equal("BARCGB2L", ed.Node("party#1", "partyId").Nodes[0].Text);
                    // The XML view is HTML: brackets are escaped, tag names are in Maroon and
                    // values in Blue.
                    Assert.Contains("&lt;<font color=\"Maroon\">partyId</font>&gt;<font color=\"Blue\">BARCGB2L</font>&lt;/partyId&gt;", ed.Xml);
                    Assert.Contains("<b>partyId</b></font>: BARCGB2L", ed.TermSheet);
                    Assert.Contains("<font color=\"Blue\">TW9235</font>&lt;/tradeId&gt;", ed.Xml);

                    // Browse beside the file name box goes the same way.
                    ed.OpenWith("btnBrowse", Data("ed-bad.xml"));
                    // The second open replaces the first document in the title, tree and both
                    // views.
                    Assert.Equal("ed-bad.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                    Assert.Equal("2004-01-14", ed.Node("trade", "swap", "swapStream", "calculationPeriodDates", "terminationDate", "unadjustedDate").Nodes[0].Text);
                    Assert.Contains("2004-01-14", ed.Xml);
                    Assert.Contains("2004-01-14", ed.TermSheet);
                    // Opening alone adds no rule failures, although job 6 shows that validating
                    // this file fails ird-14.
                    Assert.Empty(ed.Rows);

                    // A parse problem is reported against the file just opened.
                    ed.OpenWith("openToolStripMenuItem", Data("ed-parse.xml"));
                    Assert.Equal("ed-parse.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                    // Columns are folder (no trailing separator), file, rule, result and message.
                    // Only the file's parse failure is listed.
                    string[] row = ed.Rows.Single();
                    Assert.Equal(new[] { Ui.DataDir.TrimEnd('/'), "ed-parse.xml", "draterex-Parse", "Failed" }, row.Take(4).ToArray());
                    // Only the message's start is fixed; the rest is not checked.
                    Assert.StartsWith("tradeDat: ", row[4]);
                    // Shown, the results select their first row, which does not read the file again over an edit.
                    ed.EditLabel(ed.Node("trade", "tradeHeader", "tradeDate").Nodes[0], "2005-01-11");
                    ed.Item("validationToolStripMenuItem").PerformClick(); Ui.Pump();
                    // Had selecting the first result row reopened the file, this node would show
                    // the file's date again instead of the edit.
                    Assert.Equal("2005-01-11", ed.Node("trade", "tradeHeader", "tradeDate").Nodes[0].Text);

                    // An XML file that holds no FpML document leaves the open one current.
                    ed.OpenWith("openToolStripMenuItem", Data("lib-schema-enums.xsd"));
                    // Title and file box still name ed-parse.xml, so the schema file replaced
                    // nothing.
                    Assert.Equal("ed-parse.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                    Assert.Equal("ed-parse.xml", ed.Get<TextBox>("txtFile").Text);

                    // So does a file that is not well-formed XML, which is reported as a parse problem.
                    ed.OpenWith("openToolStripMenuItem", Path.Combine(Ui.DataDir, "ed-auto", "ed-broken", "ed-broken.xml"));
                    Assert.Equal("ed-parse.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                    // Contains rather than Single, because rows from earlier opens may still be in
                    // the grid.
                    Assert.Contains(ed.Rows, r => r[1] == "ed-broken.xml" && r[2] == "draterex-Parse" && r[3] == "Failed");
                }
            });
        }

        // ---------------------------------------------------------------- job 3

        [Fact]
        public void EditorSaveAndSaveAsWriteTheEditedDocumentAndAskFirstForAnUnfilledRequiredValue()
        {
            // A copy in a fresh temporary folder means Save overwrites a throwaway file and never
            // the shared test data. The finally block removes the folder even when the test fails.
            string dir = Ui.TempDir();
            string opened = Path.Combine(dir, "ed-save.xml");
            File.Copy(Data("ed-swap.xml"), opened);
            try
            {
                Ui.Run(() =>
                {
                    using (var ed = new Editor())
                    {
                        // Before anything is opened or created there is nothing to save.
                        using (var boxes = Dialogs.CloseAll())
                        {
                            // With no document, neither item opens anything, not even the save
                            // dialog, so Seen stays empty.
                            ed.Item("saveToolStripMenuItem").PerformClick();
                            ed.Item("saveAsToolStripMenuItem").PerformClick();
                            Assert.Empty(boxes.Seen);
                        }

                        ed.OpenWith("openToolStripMenuItem", opened);
                        // The unsaved edit that Save must write.
                        ed.EditLabel(ed.Node("party#0", "partyId").Nodes[0], "PARTYCH22");

                        using (var boxes = Dialogs.CloseAll())
                        {
                            // A document that came from a file is saved in place without any
                            // dialog.
                            ed.Item("saveToolStripMenuItem").PerformClick();
                            Assert.Empty(boxes.Seen);
                        }
                        Assert.Contains("<partyId>PARTYCH22</partyId>", File.ReadAllText(opened));

                        string copy = Path.Combine(dir, "ed-save-as.xml");
                        // PickFile asserts that the form it gets is dlgSave's own form, then types
                        // the path and presses Save.
                        using (Dialogs.Answer(Dialogs.PickFile(ed.Get<SaveFileDialog>("dlgSave"), copy)))
                            ed.Item("saveAsToolStripMenuItem").PerformClick();
                        Assert.Contains("<partyId>PARTYCH22</partyId>", File.ReadAllText(copy));

                        // A new fra holds "[required]" placeholders: Save As asks first; No writes nothing.
                        ed.Item("fraToolStripMenuItem").PerformClick();
                        // A path that must still not exist after answering No.
                        string fresh = Path.Combine(dir, "ed-new.xml");
                        // Only No is queued, so a save dialog opened after the warning would be
                        // closed unanswered and make Seen hold two entries.
                        using (var boxes = Dialogs.Answer(Dialogs.Press(DialogResult.No)))
                        {
                            ed.Item("saveAsToolStripMenuItem").PerformClick();
                            Assert.Single(boxes.Seen);
                            // The single form seen is the warning about unfilled required values.
                            Assert.Contains("required fields have no data", boxes.Seen[0]);
                        }
                        Assert.False(File.Exists(fresh));

                        // Answers go to forms in the order they appear: Yes goes to the warning,
                        // then the file pick goes to the save dialog, two forms in all.
                        using (var boxes = Dialogs.Answer(Dialogs.Press(DialogResult.Yes), Dialogs.PickFile(ed.Get<SaveFileDialog>("dlgSave"), fresh)))
                        {
                            ed.Item("saveAsToolStripMenuItem").PerformClick();
                            Assert.Equal(2, boxes.Seen.Count);
                        }
                        string written = File.ReadAllText(fresh);
                        Assert.Contains("<fra>", written);
                        // Placeholders are not written to the file; what is written in their place
                        // is not checked here.
                        Assert.DoesNotContain("[required]", written);

                        // Each new document has no file yet, so Save asks for one rather than writing over the last.
                        foreach (string item in new[] { "swapToolStripMenuItem", "tradeCreatedToolStripMenuItem", "blankDocumentToolStripMenuItem" })
                        {
                            // Reopening the saved file before each item means each new document
                            // replaces one that had a file name. An empty title prefix and file
                            // box show the new one has none.
                            ed.View(opened);
                            ed.Item(item).PerformClick();
                            Assert.Equal("draterex FpML Editor", ed.F.Text);
                            Assert.Equal("", ed.Get<TextBox>("txtFile").Text);
                        }
                        string blank = Path.Combine(dir, "ed-blank.xml");
                        // The last new document is the blank one. Save opens the save dialog once,
                        // and the opened file still holds the earlier edit, so nothing was written
                        // over it.
                        using (var boxes = Dialogs.Answer(Dialogs.PickFile(ed.Get<SaveFileDialog>("dlgSave"), blank)))
                        {
                            ed.Item("saveToolStripMenuItem").PerformClick();
                            Assert.Single(boxes.Seen);
                        }
                        Assert.True(File.Exists(blank));
                        Assert.Contains("<partyId>PARTYCH22</partyId>", File.ReadAllText(opened));
                    }
                });
            }
            finally
            {
                // Recursive delete, removing the copied and saved files with the folder.
                Directory.Delete(dir, true);
            }
        }

        // ---------------------------------------------------------------- job 4

        [Fact]
        public void EditorNewDocumentsShowInTheTreeWithTheirRequiredPlaceholders()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    // A new swap goes in as a DataDocument with a trade.
                    ed.Item("swapToolStripMenuItem").PerformClick();
                    // The "xsi:type" node directly under the root holds the document type as its
                    // value child.
                    Assert.Equal("DataDocument", ed.Node("xsi:type").Nodes[0].Text);
                    // The tree opens at the new product; the trade's required date waits to be filled.
                    Assert.True(ed.Node("trade").IsExpanded);
                    Assert.True(ed.Node("trade", "swap").IsExpanded);
                    Assert.Equal("[required]", ed.Node("trade", "tradeHeader", "tradeDate").Nodes[0].Text);

                    foreach (string item in new[] { "valuationDocumentToolStripMenuItem", "requestTradeConfirmationToolStripMenuItem",
                                                    "tradeStatusToolStripMenuItem", "tradeCreatedToolStripMenuItem" })
                    {
                        // Each item's text is the exact document type expected, both in the tree
                        // and in the document object.
                        string type = ed.Item(item).Text;
                        ed.Item(item).PerformClick();
                        Assert.Equal(type, ed.Node("xsi:type").Nodes[0].Text);
                        Assert.Equal(type, ed.Doc.d.docType);
                        // The messageId placeholder is checked for every type but
                        // ValuationDocument.
                        if (type != "ValuationDocument")
                            Assert.Equal("[required]", ed.Node("header", "messageId").Nodes[0].Text);
                        // The XML view shows the type as a quoted attribute value after the Maroon
                        // attribute name.
                        Assert.Contains("xsi:type</font>=\"" + type + "\"", ed.Xml);
                    }
                }
            });
        }

        // ---------------------------------------------------------------- job 5

        [Fact]
        public void EditorTreeSelectionShowsDescriptionsAndLabelEditWritesTheDocument()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    // View opens the file through the form's own private ViewFile, with no dialog.
                    ed.View(Data("ed-swap.xml"));

                    // Selecting an element shows its bare tag name and its description.
                    ed.Select(ed.Node("party#0"));
                    Assert.Equal("party", ed.Get<Label>("lblTagName").Text);
                    Assert.Equal("A party that the trades refer to by its id.", ed.Get<Label>("lblDescription").Text);

                    TreeNode convention = ed.Node("trade", "swap", "swapStream", "calculationPeriodDates", "calculationPeriodDatesAdjustments", "businessDayConvention").Nodes[0];
                    ed.Select(convention);
                    // For a coded value, the label shows "tag/value" and the description is that
                    // value's. Label editing stays off for it.
                    Assert.Equal("businessDayConvention/MODFOLLOWING", ed.Get<Label>("lblTagName").Text);
                    Assert.StartsWith("Move to the next business day, unless", ed.Get<Label>("lblDescription").Text);
                    Assert.False(ed.Tree.LabelEdit);

                    TreeNode center = ed.Node("trade", "swap", "swapStream", "calculationPeriodDates", "calculationPeriodDatesAdjustments", "businessCenters", "businessCenter").Nodes[0];
                    ed.Select(center);
                    // A business centre code is described by its entry in the code list.
                    Assert.Equal("businessCenter/EUTA", ed.Get<Label>("lblTagName").Text);
                    Assert.Equal("TARGET (euro Settlement Day)", ed.Get<Label>("lblDescription").Text);

                    TreeNode id = ed.Node("party#1", "partyId").Nodes[0];
                    ed.Select(id);
                    // A free-text value turns label editing on, and the XML view bolds the
                    // selected value.
                    Assert.True(ed.Tree.LabelEdit);
                    Assert.Contains("<b><font color=\"Blue\">BARCGB2L</font></b>", ed.Xml);
                    // A committed label edit reaches the tree, the document's XML, the XML view
                    // and the term sheet.
                    ed.EditLabel(id, "DEUTDEFF");
                    Assert.Equal("DEUTDEFF", id.Text);
                    Assert.Contains("<partyId>DEUTDEFF</partyId>", ed.Doc.ToXml());
                    Assert.Contains("DEUTDEFF", ed.Xml);
                    Assert.Contains("DEUTDEFF", ed.TermSheet);
                }
            });
        }

        [Fact]
        public void EditorTreeContextMenuDeletesClearsAddsChangesPicksAndExpands()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    ed.View(Data("ed-swap.xml"));

                    // Pick a value from a code list.
                    TreeNode center = ed.Node("trade", "swap", "swapStream", "paymentDates", "paymentDatesAdjustments", "businessCenters", "businessCenter").Nodes[0];
                    // Code list values appear as items directly on the context menu of a value
                    // node, so one text reaches them.
                    ed.ContextClick(center, "GBLO");
                    Assert.Equal("GBLO", center.Text);
                    Assert.Contains("<businessCenter>GBLO</businessCenter>", ed.Doc.ToXml());

                    // Expand from here.
                    TreeNode dates = ed.Node("trade", "swap", "swapStream", "calculationPeriodDates");
                    ed.ContextClick(dates, "Expand from here");
                    // All includes the dates node itself, so it and every descendant that has
                    // children must end up expanded.
                    Assert.All(Editor.All(dates).Where(n => n.Nodes.Count > 0), n => Assert.True(n.IsExpanded));

                    // Add a child that is not there yet: it goes after the party's id and partyId.
                    ed.ContextClick(ed.Node("party#0"), "party", "Add partyName");
                    // The id attribute node comes first, then the elements in order; the new
                    // element follows partyId.
                    Assert.Equal(new[] { "id", "partyId", "partyName" }, ed.Node("party#0").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    // A newly added element has no value and shows "[empty]".
                    Assert.Equal("[empty]", ed.Node("party#0", "partyName").Nodes[0].Text);
                    Assert.Contains("<partyName", ed.Doc.ToXml());

                    // Clear data: the node stays where it was, its fields holding the required placeholder again.
                    ed.ContextClick(ed.Node("party#0"), "Clear data of this node");
                    // Tag "element" marks element nodes, as opposed to attribute and value nodes.
                    // The root's elements stay trade, party, party in the same order.
                    Assert.Equal(new[] { "trade", "party", "party" }, ed.Tree.Nodes[0].Nodes.Cast<TreeNode>().Where(n => (string)n.Tag == "element").Select(n => n.Text).ToArray());
                    Assert.Equal("[required]", ed.Node("party#0", "id").Nodes[0].Text);
                    // Clearing removes partyId and puts the required placeholder back in the id
                    // attribute.
                    Assert.DoesNotContain(ed.Node("party#0").Nodes.Cast<TreeNode>(), n => n.Text == "partyId");
                    Assert.Equal("BARCGB2L", ed.Node("party#1", "partyId").Nodes[0].Text);
                    // The cleared party's own identifier is gone from the document, while party#1
                    // keeps its value.
                    Assert.DoesNotContain("PARTYAUS33", ed.Doc.ToXml());
                    // The placeholder itself is written as the attribute's value.
                    Assert.Contains("<party id=\"[required]\"", ed.Doc.ToXml());

                    // Delete an element: it leaves the tree and the document.
                    ed.ContextClick(ed.Node("party#1"), "&Delete party");
                    // One party is left under the root.
                    Assert.Single(ed.Tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "party");
                    Assert.DoesNotContain("BARCGB2L", ed.Doc.ToXml());

                    // Change a choice: the product becomes a fra in the same place.
                    TreeNode trade = ed.Node("trade");
                    // The path runs through two submenus: the trade's, then its swap choice, then
                    // the item that swaps the choice.
                    ed.ContextClick(trade, "trade", "swap", "Change to fra");
                    string[] children = ed.Node("trade").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    // The fra takes the swap's place after tradeHeader.
                    Assert.Equal(new[] { "tradeHeader", "fra" }, children);
                    Assert.Contains("<fra>", ed.Doc.ToXml());
                    Assert.DoesNotContain("<swap>", ed.Doc.ToXml());

                    // Clear data of the root: the whole document is cleared and shown again.
                    ed.ContextClick(ed.Tree.Nodes[0], "Clear data of this node");
                    // After clearing the root, the document type stays DataDocument, but no party
                    // or product is left in the tree, the XML or the XML view.
                    Assert.Equal("DataDocument", ed.Node("xsi:type").Nodes[0].Text);
                    Assert.DoesNotContain(ed.Tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "party");
                    Assert.DoesNotContain("<party", ed.Doc.ToXml());
                    Assert.DoesNotContain(">fra<", ed.Xml);
                }
            });
        }

        [Fact]
        public void EditorPickingAValueOfAnAttributeWritesItIntoTheAttribute()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    ed.View(Data("ed-swap.xml"));
                    // currencyScheme is a scheme attribute: its value node offers the scheme's codes.
                    TreeNode value = ed.Node("trade", "swap", "swapStream", "calculationPeriodAmount", "calculation",
                        "notionalSchedule", "notionalStepSchedule", "currency", "currencyScheme").Nodes[0];
                    ed.ContextClick(value, "GBP");
                    Assert.Equal("GBP", value.Text);
                    // The pick changes only the attribute; the element's own text stays EUR.
                    Assert.Contains("<currency currencyScheme=\"GBP\">EUR</currency>", ed.Doc.ToXml());
                }
            });
        }

        [Fact]
        public void EditorAddingAChildWhosePlaceIsPastTheLastNodeAppendsIt()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    ed.View(Data("ed-swap.xml"));
                    // additionalTerms is the swap's sixth element; the swap node has one child.
                    ed.ContextClick(ed.Node("trade", "swap"), "swap", "Add additionalTerms");
                    // The computed place lies beyond the swap's one child, so the new node goes
                    // last.
                    Assert.Equal(new[] { "swapStream", "additionalTerms" }, ed.Node("trade", "swap").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    Assert.Contains("<additionalTerms", ed.Doc.ToXml());
                }
            });
        }

        [Fact]
        public void EditorDeletingAValueEmptiesItInTheDocumentToo()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    ed.View(Data("ed-swap.xml"));
                    TreeNode value = ed.Node("party#1", "partyId").Nodes[0];
                    // Menu item texts carry the "&" access key marker before the value.
                    ed.ContextClick(value, "&Delete BARCGB2L");
                    // The value node stays in the tree, now showing "[empty]".
                    Assert.Equal("[empty]", value.Text);
                    Assert.DoesNotContain("BARCGB2L", ed.Doc.ToXml());
                }
            });
        }

        // ---------------------------------------------------------------- job 6

        [Fact]
        public void EditorValidateDocumentListsFailuresOrNoErrorFoundAndClearEmptiesTheGrid()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    ed.View(Data("ed-bad.xml"));
                    // The results pane starts collapsed.
                    Assert.True(ed.Get<SplitContainer>("splitResult").Panel2Collapsed);
                    ed.Item("validateDocumentToolStripMenuItem").PerformClick();
                    Assert.False(ed.Get<SplitContainer>("splitResult").Panel2Collapsed);
                    // Validating shows the pane and ticks the View item that toggles it.
                    Assert.True(ed.Item("validationToolStripMenuItem").Checked);
                    string[] row = ed.Rows.Single();
                    Assert.Equal(new[] { Ui.DataDir.TrimEnd('/'), "ed-bad.xml", "ird-14", "Failed" }, row.Take(4).ToArray());
                    // The message names the two dates the ird-14 rule compares.
                    Assert.Contains("terminationDate/unadjustedDate <= effectiveDate/unadjustedDate", row[4]);
                    // The grid shows exactly the one DataSet row.
                    Assert.Equal(1, ed.Get<DataGridView>("dgResult").Rows.Count);
                    // The status line ends with the full path of the validated file.
                    Assert.EndsWith(" " + Data("ed-bad.xml") + " validation completed.", ed.Get<StatusStrip>("status").Items["statusLabel"].Text);

                    ed.Item("clearValidationResultToolStripMenuItem").PerformClick();
                    Assert.Empty(ed.Rows);

                    ed.View(Data("ed-swap.xml"));
                    ed.Item("validateDocumentToolStripMenuItem").PerformClick();
                    // A document that passes gives one summary row, "draterex-Final" / "Ok", with
                    // its message.
                    Assert.Equal(new[] { Ui.DataDir.TrimEnd('/'), "ed-swap.xml", "draterex-Final", "Ok", "No error found." }, ed.Rows.Single());
                }
            });
        }

        // ---------------------------------------------------------------- job 7

        [Fact]
        public void EditorAutoValidateChecksTheSelectedFolderOrFileAndAResultRowOpensItsFile()
        {
            // As in job 3, a temporary copy takes the unsaved edit made below.
            string dir = Ui.TempDir();
            string opened = Path.Combine(dir, "ed-save.xml");
            File.Copy(Data("ed-swap.xml"), opened);
            try
            {
                Ui.Run(() =>
                {
                    using (var ed = new Editor())
                    {
                        ed.View(opened);
                        ed.EditLabel(ed.Node("party#0", "partyId").Nodes[0], "PARTYCH22");
                        // Auto validation opens both the directory pane and the results pane.
                        ed.Item("autoValidateFilesToolStripMenuItem").PerformClick();
                        Assert.False(ed.Get<SplitContainer>("splitDirectory").Panel1Collapsed);
                        Assert.False(ed.Get<SplitContainer>("splitResult").Panel2Collapsed);

                        var tvDir = ed.Get<TreeView>("tvDir");
                        var lvFile = ed.Get<ListView>("lvFile");
                        TreeNode data = tvDir.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "data");
                        // Selecting each folder through Ui.Pump lets the form handle the selection
                        // before the next lookup; ed-auto is then found among data's child nodes.
                        ed.Select(tvDir, data);
                        TreeNode auto = data.Nodes.Cast<TreeNode>().Single(n => n.Text == "ed-auto");
                        ed.Select(tvDir, auto);
                        string autoDir = Path.Combine(Ui.DataDir, "ed-auto");
                        // The list's order is not part of the check, so names are sorted first.
                        Assert.Equal(new[] { "ed-auto-bad.xml", "ed-auto-ok.xml" },
                            lvFile.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray());
                        // One failing file: its rows only, and no folder-level "No error found." row.
                        Assert.NotEmpty(ed.Rows);
                        // Only ed-auto-bad.xml fails, and all its rows are for ird-14.
                        Assert.All(ed.Rows, r => Assert.Equal(new[] { autoDir, "ed-auto-bad.xml", "ird-14", "Failed" }, r.Take(4).ToArray()));

                        // The document being edited stays the current one: the title and Save are still its own.
                        ed.Select(ed.Node("party#0"));
                        // Validating a folder leaves the edited document current, so Save still
                        // writes PARTYCH22 into the copy.
                        Assert.Equal("ed-save.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                        ed.Item("saveToolStripMenuItem").PerformClick();
                        Assert.Contains("<partyId>PARTYCH22</partyId>", File.ReadAllText(opened));

                        // A subfolder whose files all pass gets the summary row.
                        TreeNode clean = auto.Nodes.Cast<TreeNode>().Single(n => n.Text == "ed-clean");
                        ed.Select(tvDir, clean);
                        // A folder whose files all pass gets one summary row whose file column is
                        // empty.
                        Assert.Equal(new[] { Path.Combine(autoDir, "ed-clean"), "", "draterex-Final", "Ok", "No error found." }, ed.Rows.Single());
                        // Selecting that row opens no file.
                        var grid = ed.Get<DataGridView>("dgResult");
                        grid.ClearSelection();
                        // Selecting the summary row leaves the title unchanged, so no file was
                        // opened.
                        grid.Rows[0].Selected = true; Ui.Pump();
                        Assert.Equal("ed-save.xml: DataDocument - draterex FpML Editor", ed.F.Text);

                        // A file that is not well-formed XML fails as a parse problem.
                        ed.Select(tvDir, auto.Nodes.Cast<TreeNode>().Single(n => n.Text == "ed-broken"));
                        // The broken file's parse failure comes first, and the current document
                        // stays the copy.
                        Assert.Equal(new[] { Path.Combine(autoDir, "ed-broken"), "ed-broken.xml", "draterex-Parse", "Failed" }, ed.Rows.First().Take(4).ToArray());
                        Assert.Equal("ed-save.xml: DataDocument - draterex FpML Editor", ed.F.Text);

                        // Selecting a file opens and validates it.
                        ed.Select(tvDir, auto);
                        ListViewItem bad = lvFile.Items.Cast<ListViewItem>().Single(i => i.Text == "ed-auto-bad.xml");
                        // Selecting a listed file opens it, replacing the current document, and
                        // validates it; every row then names that file.
                        bad.Selected = true; Ui.Pump();
                        Assert.Equal("ed-auto-bad.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                        Assert.Equal("2004-01-14", ed.Node("trade", "swap", "swapStream", "calculationPeriodDates", "terminationDate", "unadjustedDate").Nodes[0].Text);
                        Assert.All(ed.Rows, r => Assert.Equal("ed-auto-bad.xml", r[1]));
                        Assert.NotEmpty(ed.Rows);

                        // Selecting a result row opens its file.
                        ed.View(Data("ed-swap.xml"));
                        grid.ClearSelection();
                        grid.Rows[0].Selected = true; Ui.Pump();
                        Assert.Equal("ed-auto-bad.xml: DataDocument - draterex FpML Editor", ed.F.Text);
                        Assert.Equal("2004-01-14", ed.Node("trade", "swap", "swapStream", "calculationPeriodDates", "terminationDate", "unadjustedDate").Nodes[0].Text);
                    }
                });
            }
            finally
            {
                // Recursive delete of the temporary folder holding the edited copy.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void EditorAutoValidateTicksTheDirectoryAndValidationItemsOfThePanesItShows()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    ed.Item("autoValidateFilesToolStripMenuItem").PerformClick();
                    // Both View items are ticked to match the panes auto validation opened.
                    Assert.True(ed.Item("directoryToolStripMenuItem").Checked);
                    Assert.True(ed.Item("validationToolStripMenuItem").Checked);
                    // So one click on View > Directory hides the directory again.
                    ed.Item("directoryToolStripMenuItem").PerformClick();
                    // Because the tick already matched, one click hides the directory rather than
                    // showing it.
                    Assert.True(ed.Get<SplitContainer>("splitDirectory").Panel1Collapsed);
                }
            });
        }

        // ---------------------------------------------------------------- job 8

        [Fact]
        public void EditorViewTogglesReloadSchemaAboutWebsiteAndDescriptionLink()
        {
            Ui.Run(() =>
            {
                using (var boxes = Dialogs.CloseAll())
                using (var ed = new Editor())
                {
                    // Each entry gives the menu item, its split container, whether its pane is
                    // Panel1 of that container, and whether it is shown at start.
                    var toggles = new (string item, string split, bool panel1, bool shownAtStart)[]
                    {
                        ("directoryToolStripMenuItem", "splitDirectory", true, false),
                        ("documentToolStripMenuItem", "splitDocumentDescription", true, true),
                        ("descriptionToolStripMenuItem", "splitDocumentDescription", false, true),
                        ("treeToolStripMenuItem", "splitTree", true, true),
                        ("validationToolStripMenuItem", "splitResult", false, false),
                    };
                    foreach (var t in toggles)
                    {
                        var split = ed.Get<SplitContainer>(t.split);
                        // A pane counts as shown when its panel is not collapsed.
                        Func<bool> shown = () => !(t.panel1 ? split.Panel1Collapsed : split.Panel2Collapsed);
                        Assert.Equal(t.shownAtStart, shown());
                        ed.Item(t.item).PerformClick();
                        Assert.Equal(!t.shownAtStart, shown());
                        Assert.Equal(!t.shownAtStart, ed.Item(t.item).Checked);
                        // Clicking a second time restores the start layout, so the next entry
                        // begins from a known state.
                        ed.Item(t.item).PerformClick();
                        Assert.Equal(t.shownAtStart, shown());
                    }

                    ed.Item("reloadSchemaToolStripMenuItem").PerformClick();
                    // Pump lets anything the reload posts run before Seen is checked for error
                    // boxes.
                    Ui.Pump();
                    Assert.Empty(boxes.Seen);
                    ed.View(Data("ed-swap.xml"));
                    ed.Select(ed.Node("trade", "swap", "swapStream", "calculationPeriodDates", "calculationPeriodDatesAdjustments", "businessCenters", "businessCenter").Nodes[0]);
                    // Code descriptions are still found after the schema reload.
                    Assert.Equal("TARGET (euro Settlement Day)", ed.Get<Label>("lblDescription").Text);

                    var web = ed.Get<WebBrowser>("web");
                    var link = ed.Get<LinkLabel>("linkDescription");
                    Assert.Equal("businessCenter/EUTA", link.Text);
                    // The private click handler is called directly with the link's first link.
                    Ui.Call(ed.F, "linkDescription_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
                    // The browser goes to the description page, with the link text passed as the
                    // tagName query value.
                    Assert.Equal("http://www.fernwood-analytics.example/FpML/description.aspx?tagName=businessCenter/EUTA", web.Url.ToString());

                    ed.Item("valnoRelWebsiteToolStripMenuItem").PerformClick();
                    // The website item sends the browser to the site's root address.
                    Assert.Equal("http://www.fernwood-analytics.example/", web.Url.ToString());
                }

                using (var ed = new Editor())
                {
                    string[] about = null;
                    // The about box is answered by a callback that reads it before closing it.
                    using (var boxes = Dialogs.Answer(f =>
                    {
                        // The callback keeps the form's title followed by the texts of every
                        // control except buttons, then presses the form's only button.
                        about = new[] { f.Text }.Concat(f.Controls.Cast<Control>().Where(c => !(c is Button)).Select(c => c.Text)).ToArray();
                        f.Controls.OfType<Button>().Single().PerformClick();
                    }))
                    {
                        ed.Item("aboutToolStripMenuItem").PerformClick();
                        Assert.Single(boxes.Seen);
                    }
                    Assert.Equal("About draterex FpML Editor", about[0]);
                    Assert.Contains("draterex FpML Editor", about);
                    Assert.Contains("Version 1.0.0.0", about);
                    Assert.Contains("Copyright © draterex", about);
                    Assert.Contains(about, s => s.StartsWith("Opens, edits, validates and writes FpML 4.2 documents"));
                }
            });
        }

        [Fact]
        public void EditorOptionsAreSavedAndReadAgain()
        {
            // The finally block deletes the options file so later tests start with no saved
            // options.
            try
            {
                Ui.Run(() =>
                {
                    using (var ed = new Editor())
                    {
                        // The Options dialog is filled in and confirmed with OK.
                        using (var boxes = Dialogs.Answer(f =>
                        {
                            Ui.Get<TextBox>(f, "txtDataFolder").Text = Ui.DataDir;
                            Ui.Get<TextBox>(f, "txtRequired").Text = "[needed]";
                            Ui.Get<Button>(f, "btnOk").PerformClick();
                        }))
                        {
                            ed.Item("optionsToolStripMenuItem").PerformClick();
                            // A form that is not a message box gives an empty message after its
                            // title in Seen.
                            Assert.Equal(new[] { "Options: " }, boxes.Seen);
                        }
                        // OK writes the options file.
                        Assert.True(File.Exists(DpConfiguration.fileName));
                        TreeNode root = ed.Get<TreeView>("tvDir").Nodes[0];
                        // The directory tree is re-rooted at the chosen data folder and lists its
                        // subfolders.
                        Assert.Equal(Ui.DataDir.TrimEnd('/'), root.Text.TrimEnd('/'));
                        Assert.Contains(root.Nodes.Cast<TreeNode>(), n => n.Text == "ed-auto");

                        ed.Item("fraToolStripMenuItem").PerformClick();
                        // New documents then use the chosen placeholder text instead of
                        // "[required]".
                        Assert.Contains(Editor.All(ed.Tree.Nodes[0]), n => n.Text == "[needed]");
                        Assert.DoesNotContain(Editor.All(ed.Tree.Nodes[0]), n => n.Text == "[required]");

                        string shown = null;
                        // Opening the dialog again reads back the saved placeholder and the schema
                        // file, then cancels.
                        using (Dialogs.Answer(f =>
                        {
                            shown = Ui.Get<TextBox>(f, "txtRequired").Text + " " + Ui.Get<TextBox>(f, "txtSchemaFile").Text;
                            Ui.Get<Button>(f, "btnCancel").PerformClick();
                        }))
                            ed.Item("optionsToolStripMenuItem").PerformClick();
                        // The schema file was not set here, so it is the one in the schema folder
                        // beside the program.
                        Assert.Equal("[needed] " + Path.Combine(Ui.BaseDir, "schema", "fpml-4-2.xsd"), shown);
                    }
                });
            }
            finally
            {
                // Deleted even when the test fails, as in the test above.
                File.Delete(DpConfiguration.fileName);
            }
        }

        [Fact]
        public void EditorOptionsWithAnEmptyDataFolderFallBackToTheRootOfTheProgramsDrive()
        {
            try
            {
                Ui.Run(() =>
                {
                    using (var ed = new Editor())
                    {
                        using (Dialogs.Answer(f =>
                        {
                            // An empty data folder is confirmed with OK.
                            Ui.Get<TextBox>(f, "txtDataFolder").Text = "";
                            Ui.Get<Button>(f, "btnOk").PerformClick();
                        }))
                            ed.Item("optionsToolStripMenuItem").PerformClick();
                        // The fallback is the root of the program's path. For a base folder of
                        // "/opt/app/", that is "/", and the tree lists one node for each folder
                        // under it.
                        string root = Path.GetPathRoot(Ui.BaseDir);
                        Assert.Equal(root, ed.Get<TreeView>("tvDir").Nodes[0].Text);
                        Assert.Equal(Directory.GetDirectories(root).Length, ed.Get<TreeView>("tvDir").Nodes[0].Nodes.Count);
                    }
                    // The next start reads the same settings.
                    using (var ed = new Editor())
                        Assert.Equal(Path.GetPathRoot(Ui.BaseDir), ed.Get<TreeView>("tvDir").Nodes[0].Text);
                });
            }
            finally
            {
                // Removes the options file written above.
                File.Delete(DpConfiguration.fileName);
            }
        }

        // ---------------------------------------------------------------- New menu items

        [Fact]
        public void EditorEveryNewItemMakesTheDocumentOrProductItsTextNames()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    // Each of these four items is a submenu of New whose entries are the documents
                    // and products offered.
                    foreach (string menu in new[] { "dataDocumentToolStripMenuItem", "requestMessageToolStripMenuItem",
                                                    "responseMessageToolStripMenuItem", "notificationMessageToolStripMenuItem" })
                    {
                        foreach (ToolStripMenuItem item in ed.Item(menu).DropDownItems.OfType<ToolStripMenuItem>())
                        {
                            // Emptying the result DataSet before each click means the rows checked
                            // come from that item alone.
                            ed.Get<System.Data.DataSet>("dsResult").Clear();
                            item.PerformClick();
                            string name = item.Text;
                            // A failure names the item and its message, and lists every such row.
                            Assert.Empty(ed.Rows.Where(r => r[4].Contains("No matching document type")).Select(r => name + ": " + r[4]));
                            // Entries of the DataDocument submenu other than ValuationDocument are
                            // products. Each makes a DataDocument whose trade holds that product.
                            bool product = menu == "dataDocumentToolStripMenuItem" && name != "ValuationDocument";
                            Assert.Equal(product ? "DataDocument" : name, ed.Doc.d.docType);
                            Assert.Equal(product ? "DataDocument" : name, ed.Node("xsi:type").Nodes[0].Text);
                            if (product)
                            {
                                // The document's first trade; its product choice carries the
                                // item's text as its tag name.
                                var trade = (Trade)((DataDocument)ed.Doc.d.document).trades.GetChildElements()[0];
                                Assert.Equal(name, trade.product.choice.tagName);
                                // Besides tradeHeader, the trade node holds the product only.
                                Assert.Equal(new[] { name }, ed.Node("trade").Nodes.Cast<TreeNode>().Select(n => n.Text).Where(t => t != "tradeHeader").ToArray());
                            }
                        }
                    }
                }
            });
        }

        [Fact]
        public void EditorNewBlankDocumentShowsANewEmptyDataDocument()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    ed.View(Data("ed-swap.xml"));
                    FpMLDoc before = ed.Doc.d;
                    ed.Item("blankDocumentToolStripMenuItem").PerformClick();
                    // The blank item builds a new document object rather than emptying the old
                    // one.
                    Assert.NotSame(before, ed.Doc.d);
                    Assert.Equal("DataDocument", ed.Doc.d.docType);
                    Assert.Equal("DataDocument", ed.Node("xsi:type").Nodes[0].Text);
                    // The root has no element nodes at all; any attribute nodes are not checked.
                    Assert.DoesNotContain(ed.Tree.Nodes[0].Nodes.Cast<TreeNode>(), n => (string)n.Tag == "element");
                    Assert.DoesNotContain("party", ed.Xml);
                }
            });
        }

        [Fact]
        public void EditorExitClosesTheMainWindow()
        {
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                {
                    bool closed = false;
                    ed.F.FormClosed += (s, e) => closed = true;
                    // Exit closes the form; Pump lets the close run before the checks.
                    ed.Item("exitToolStripMenuItem").PerformClick();
                    Ui.Pump();
                    Assert.True(closed);
                    Assert.False(ed.F.Visible);
                    // A closed modeless form is disposed, so Editor.Dispose later skips its own
                    // Close.
                    Assert.DoesNotContain(ed.F, Application.OpenForms.Cast<Form>());
                }
            });
        }

        // ---------------------------------------------------------------- help

        [Fact]
        public void EditorHelpFileNamedByTheHelpProviderIsACompiledHelpFileBesideTheProgram()
        {
            // Only the help namespace is read on the form's thread; the file checks run on the
            // test thread afterwards.
            string ns = null;
            Ui.Run(() =>
            {
                using (var ed = new Editor())
                    ns = ed.Get<HelpProvider>("helpProvider1").HelpNamespace;
            });
            Assert.Equal("dps.chm", ns);
            // The file is looked for in the folder of the assembly that holds frmMain.
            string chm = Path.Combine(Path.GetDirectoryName(new Uri(typeof(frmMain).Assembly.CodeBase).LocalPath), ns);
            Assert.True(File.Exists(chm), chm + " is missing");
            byte[] head = new byte[4];
            using (var s = File.OpenRead(chm)) s.Read(head, 0, 4);
            // A compiled help file starts with the ASCII signature "ITSF".
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(head));
        }
    }

    /// <summary>A shown frmMain and the private parts the tests read and drive.</summary>
    sealed class Editor : IDisposable
    {
        /// <summary>
        /// The main form, shown by the constructor and closed by Dispose.
        /// </summary>
        public readonly frmMain F;

        public Editor()
        {
            F = new frmMain();
            // Show, then Pump, so the form's load and shown handlers run before a test reads
            // anything.
            F.Show();
            Ui.Pump();
        }

        /// <summary>
        /// Reads a field of the form by name, private ones too, through Ui.Get.
        /// </summary>
        public T Get<T>(string field) => Ui.Get<T>(F, field);
        public ToolStripMenuItem Item(string field) => Get<ToolStripMenuItem>(field);
        /// <summary>
        /// The document tree, as opposed to tvDir, the folder tree.
        /// </summary>
        public TreeView Tree => Get<TreeView>("tv");
        public FpMLDocument Doc => Get<FpMLDocument>("fdoc");
        /// <summary>
        /// Both views are read back as the HTML text their browsers were given.
        /// </summary>
        public string Xml => Get<WebBrowser>("webXML").DocumentText;
        public string TermSheet => Get<WebBrowser>("webTermSheet").DocumentText;

        /// <summary>
        /// Each cell becomes a string; a DBNull cell gives "", because DBNull.Value.ToString() is
        /// empty.
        /// </summary>
        public List<string[]> Rows => Get<System.Data.DataSet>("dsResult").Tables[0].Rows.Cast<System.Data.DataRow>()
            .Select(r => r.ItemArray.Select(v => v.ToString()).ToArray()).ToList();

        /// <summary>
        /// Opens a file through the form's private ViewFile, bypassing the file dialog.
        /// </summary>
        public void View(string file) => Ui.Call(F, "ViewFile", file);

        /// <summary>Clicks a menu item or button whose handler shows dlgOpen, and picks the file.</summary>
        public void OpenWith(string field, string file)
        {
            using (var boxes = Dialogs.Answer(Dialogs.PickFile(Get<OpenFileDialog>("dlgOpen"), file)))
            {
                // The field may hold a Button, such as btnBrowse, or a menu item; both get
                // PerformClick.
                object o = Ui.Get<object>(F, field);
                if (o is Button b) b.PerformClick(); else ((ToolStripItem)o).PerformClick();
                // Exactly one dialog, the file dialog, must have appeared.
                Assert.Single(boxes.Seen);
            }
        }

        /// <summary>
        /// The node under the root reached by the texts given, each the first child with that text,
        /// or "text#n" for the n-th.
        /// </summary>
        public TreeNode Node(params string[] texts)
        {
            // The path starts under the root node, which is the first node of the tree.
            TreeNode n = Tree.Nodes[0];
            foreach (string t in texts)
            {
                string[] p = t.Split('#');
                // "party#1" asks for the second child with text "party"; a plain text means index
                // 0.
                int nth = p.Length > 1 ? int.Parse(p[1]) : 0;
                TreeNode[] hits = n.Nodes.Cast<TreeNode>().Where(c => c.Text == p[0]).ToArray();
                // The failure lists the texts of the children that were there, so a wrong path is
                // easy to spot.
                if (hits.Length <= nth) throw new Xunit.Sdk.XunitException("no node " + t + " under " + n.FullPath + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(c => c.Text)));
                n = hits[nth];
            }
            return n;
        }

        /// <summary>
        /// Depth-first and preorder: the node itself comes first, then each child's subtree in
        /// order.
        /// </summary>
        public static IEnumerable<TreeNode> All(TreeNode n)
        {
            yield return n;
            foreach (TreeNode c in n.Nodes)
                foreach (TreeNode d in All(c)) yield return d;
        }

        /// <summary>
        /// Flattens every tree in the collection in the same order.
        /// </summary>
        public static IEnumerable<TreeNode> All(TreeNodeCollection ns) => ns.Cast<TreeNode>().SelectMany(All);

        public void Select(TreeNode n) => Select(Tree, n);

        public void Select(TreeView t, TreeNode n)
        {
            // Setting SelectedNode raises the tree's selection events; Pump lets the handlers they
            // post run.
            t.SelectedNode = n;
            Ui.Pump();
        }

        /// <summary>Selects the node, types the text into its label editor and ends the edit.</summary>
        public void EditLabel(TreeNode n, string text)
        {
            Select(n);
            // The form turns label editing on only for editable nodes, so an edit is refused here
            // before BeginEdit is tried.
            Assert.True(Tree.LabelEdit);
            n.BeginEdit();
            Ui.Pump();
            // edit_text_box is the private in-place editor of Mono's TreeView.
            TextBox box = Ui.Get<TextBox>(Tree, "edit_text_box");
            box.Text = text;
            // false means the edit is committed, not cancelled; Pump lets the form's after-edit
            // handler write the document.
            n.EndEdit(false);
            Ui.Pump();
        }

        /// <summary>
        /// Selects the node, opens the tree's context menu on it and clicks the item reached by the
        /// texts given (a submenu's text, then its item's, ...), as a mouse click does.
        /// </summary>
        public void ContextClick(TreeNode n, params string[] texts)
        {
            Select(n);
            var menu = Get<ContextMenuStrip>("menuTv");
            // Show raises the strip's Opening event, so items are looked up only after it and a
            // Pump.
            menu.Show(Tree, 10, 10);
            Ui.Pump();
            ToolStripItemCollection items = menu.Items;
            ToolStripItem item = null;
            foreach (string t in texts)
            {
                item = items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == t);
                // The failure lists the texts available at that level.
                if (item == null) throw new Xunit.Sdk.XunitException("no menu item " + t + ": " + string.Join(", ", items.Cast<ToolStripItem>().Select(i => i.Text)));
                if (item is ToolStripMenuItem mi && mi.HasDropDownItems)
                {
                    // Pointing at a submenu opens it.
                    mi.ShowDropDown();
                    Ui.Pump();
                    items = mi.DropDownItems;
                }
            }
            // A simulated mouse click, unlike PerformClick, also raises ItemClicked on the owning
            // strip.
            Ui.Click(item);
            // Closes the menu if the click left it open, so the next ContextClick starts afresh.
            if (menu.Visible) menu.Close();
            Ui.Pump();
        }

        public void Dispose()
        {
            // The rules object is static: take this form's handlers off it so later tests see only
            // their own form's rows.
            foreach (string ev in new[] { "OnValidationOk", "OnValidationErr", "OnParseError" })
            {
                // The handlers are named "rules_" plus the event name. A delegate on the same form
                // and method compares equal to the one subscribed, so RemoveEventHandler finds it.
                EventInfo e = typeof(FpMLValidationRules).GetEvent(ev);
                MethodInfo m = typeof(frmMain).GetMethod("rules_" + ev, BindingFlags.Instance | BindingFlags.NonPublic);
                e.RemoveEventHandler(FpMLDocument.rules, Delegate.CreateDelegate(e.EventHandlerType, F, m));
            }
            // After Exit the form is already disposed, so closing it again is skipped.
            if (!F.IsDisposed)
            {
                F.Close();
                F.Dispose();
            }
            Ui.Pump();
        }
    }

    /// <summary>
    /// Runs test bodies one by one on a single STA thread that owns every form. A form other than
    /// the editor that is still open 20 s after it appeared is closed and fails the test.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Test bodies in the order queued; only the form thread takes them out.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Exceptions the message loop caught in handlers; Run rethrows the first one on the test
        /// thread.
        /// </summary>
        static readonly List<Exception> unhandled = new List<Exception>();

        static Ui()
        {
            var t = new Thread(() =>
            {
                // An exception in a handler run by the message loop would otherwise open Mono's
                // modal exception dialog.
                Application.ThreadException += (s, e) => unhandled.Add(e.Exception);
                // Blocks waiting for the next body and runs each in turn on this thread, so every
                // form lives on it.
                foreach (var a in work.GetConsumingEnumerable()) a();
            });
            // Windows Forms needs a single-threaded apartment for forms and dialogs.
            t.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive when it ends.
            t.IsBackground = true;
            t.Start();
        }

        public static string BaseDir => AppDomain.CurrentDomain.BaseDirectory;
        public static string DataDir => Path.Combine(BaseDir, "data");

        public static string TempDir()
        {
            // The "N" format gives 32 hex digits without dashes, so each call makes a new folder.
            string d = Path.Combine(Path.GetTempPath(), "ed-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        public static void Run(Action body)
        {
            Exception err = null;
            var left = new List<string>();
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // Records when each non-editor form was first seen visible.
                var since = new Dictionary<Form, DateTime>();
                // A form timer ticks on this thread, inside modal loops and Pump as well.
                var guard = new System.Windows.Forms.Timer { Interval = 500 };
                guard.Tick += (s, e) =>
                {
                    // A box first seen at 0 s is closed at the first tick more than 20 s later, so
                    // it stays open for 20 to 20.5 s and its title and message go into the
                    // failure.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain) && f.Visible).ToList())
                    {
                        if (!since.ContainsKey(f)) since[f] = DateTime.Now;
                        else if (DateTime.Now - since[f] > TimeSpan.FromSeconds(20)) { left.Add(Dialogs.TextOf(f)); f.Close(); }
                    }
                };
                guard.Start();
                // A failing body is stored, not thrown, so done is always set and the guard
                // stopped.
                try { body(); }
                catch (Exception e) { err = e; }
                finally
                {
                    guard.Stop();
                    guard.Dispose();
                    done.Set();
                }
            });
            // Fails the test if the body takes longer than three minutes, for instance when stuck
            // in a modal loop.
            if (!done.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("the form's thread is still busy");
            // Rethrown with its original stack trace.
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
            // Only the first is thrown; the list is emptied so the next test starts clean.
            if (unhandled.Count > 0) { Exception u = unhandled[0]; unhandled.Clear(); ExceptionDispatchInfo.Capture(u).Throw(); }
            // A dialog the guard had to close fails the test even when the body passed.
            Assert.True(left.Count == 0, "dialog left waiting: " + string.Join("; ", left));
        }

        public static void Pump()
        {
            // Five rounds of DoEvents and 10 ms sleeps, about 50 ms, let posted messages and timer
            // ticks run.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string field)
        {
            // GetField with NonPublic does not return private fields declared on a base type, so
            // each type up the chain is searched with DeclaredOnly. This reaches Mono's private
            // fields on TreeView or FileDialog.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            // A wrong name fails with the declaring object's type and the field named.
            throw new MissingFieldException(o.GetType().Name, field);
        }

        /// <summary>
        /// Same search as Get, for writing a field.
        /// </summary>
        public static void Set(object o, string field, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(o, value); return; }
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        /// <summary>
        /// A left mouse click on a menu item as Mono's ToolStrip handles it: the mouse is over the
        /// item and the button comes up there (ItemClicked on its strip, then the item's Click).
        /// </summary>
        public static void Click(ToolStripItem item)
        {
            ToolStrip strip = item.Owner;
            // Mono's ToolStrip acts on mouse-up for the item in this private field, so the item is
            // put there first.
            Set(strip, "mouse_currently_over", item);
            // The centre of the item's bounds. For bounds at X 0, Y 20, width 100 and height 22,
            // that is (50, 31).
            var at = new System.Drawing.Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2);
            Call(strip, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // An overload matches on name, argument count and argument types; a null argument
                // fits any parameter type. Two matches on one type make SingleOrDefault throw.
                MethodInfo m = t.GetMethods(Any | BindingFlags.DeclaredOnly).SingleOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length
                    && x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
                if (m == null) continue;
                // The exception the method threw is rethrown rather than the reflection wrapper.
                try { return m.Invoke(o, args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }
    }

    /// <summary>
    /// Watches, from a timer on the form's thread (timers tick inside a modal loop too), for forms
    /// other than the editor, notes each new one ("title: message") and hands it to the next answer;
    /// one with no answer left is closed.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Ticks every 50 ms on the form thread.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Forms open when this was built, and forms already handled, are never answered again.
        /// </summary>
        readonly HashSet<Form> known = new HashSet<Form>();
        /// <summary>
        /// Each new form gets the next answer, in the order given.
        /// </summary>
        readonly Queue<Action<Form>> answers;
        /// <summary>
        /// One "title: message" entry per form seen, in order of appearance.
        /// </summary>
        public readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Failures inside answers; Dispose rethrows the first.
        /// </summary>
        public readonly List<Exception> Errors = new List<Exception>();

        Dialogs(IEnumerable<Action<Form>> answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            foreach (Form f in Application.OpenForms) known.Add(f);
            timer.Interval = 50;
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        /// <summary>
        /// With no answers, each new form is recorded and closed.
        /// </summary>
        public static Dialogs CloseAll() => new Dialogs(new Action<Form>[0]);
        public static Dialogs Answer(params Action<Form>[] answers) => new Dialogs(answers);

        /// <summary>Presses the dialog's button that gives this result (a message box's Yes or No).</summary>
        public static Action<Form> Press(DialogResult r) => f =>
        {
            // When no button gives that result, setting DialogResult on the form ends a modal
            // dialog with it.
            Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.DialogResult == r);
            if (b != null) b.PerformClick(); else f.DialogResult = r;
        };

        /// <summary>Types the file name into the file dialog's name box and presses Open/Save.</summary>
        public static Action<Form> PickFile(FileDialog dlg, string file) => f =>
        {
            // form, fileNameComboBox and openSaveButton are private fields of Mono's FileDialog.
            // The check makes sure the answer went to that dialog and not some other form.
            Assert.Same(Ui.Get<Form>(dlg, "form"), f);
            Ui.Get<ComboBox>(dlg, "fileNameComboBox").Text = file;
            Ui.Get<Button>(dlg, "openSaveButton").PerformClick();
        };

        public static string TextOf(Form f)
        {
            // Only Mono's message box form has msgbox_text; other forms give an empty message.
            FieldInfo m = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f.Text + ": " + (m != null ? (string)m.GetValue(f) : "");
        }

        void Tick()
        {
            // Copied first, because answering or closing a form changes OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Hidden forms are skipped until they become visible.
                if (f is frmMain || known.Contains(f) || !f.Visible) continue;
                known.Add(f);
                Seen.Add(TextOf(f));
                // A failed answer is recorded and its form closed, so it cannot block the modal
                // loop.
                try { if (answers.Count > 0) answers.Dequeue()(f); else f.Close(); }
                catch (Exception e) { Errors.Add(e); if (!f.IsDisposed) f.Close(); }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            // The timer stops first, so nothing is answered after the block ends; the first error
            // then fails the test.
            if (Errors.Count > 0) ExceptionDispatchInfo.Capture(Errors[0]).Throw();
        }
    }
}
