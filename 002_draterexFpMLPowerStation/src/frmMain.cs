using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace draterex.FpMLPowerStation
{
    public class frmMain : Form
    {
        private HelpProvider helpProvider1;
        /// <summary>
        /// Shows the term sheet HTML that RefreshView writes from fdoc.ToHTML() on every refresh.
        /// </summary>
        private WebBrowser webTermSheet;
        private ToolStripMenuItem validationToolStripMenuItem;
        private ToolStripMenuItem descriptionToolStripMenuItem;
        private ToolStripMenuItem validateToolStripMenuItem;
        private ToolStripMenuItem validateDocumentToolStripMenuItem;
        private ToolStripMenuItem clearValidationResultToolStripMenuItem;
        /// <summary>
        /// Items of the Request, Response and Notification submenus under New; NewMessage reads the
        /// clicked item's Text as the message type, so that text must be a name the FpML library
        /// accepts.
        /// </summary>
        private ToolStripMenuItem acceptQuoteToolStripMenuItem;
        private ToolStripMenuItem confirmationCancelledToolStripMenuItem;
        private ToolStripMenuItem novationConsentGrantedToolStripMenuItem;
        private ToolStripMenuItem cancelTradeConfirmationToolStripMenuItem;
        private ToolStripMenuItem cancelTradeMatchToolStripMenuItem;
        private ToolStripMenuItem confirmTradeToolStripMenuItem;
        private ToolStripMenuItem modifyTradeConfirmationToolStripMenuItem;
        private ToolStripMenuItem modifyTradeMatchToolStripMenuItem;
        private ToolStripMenuItem novateTradeToolStripMenuItem;
        private ToolStripMenuItem novationConsentRequestToolStripMenuItem;
        private ToolStripMenuItem requestAllocationToolStripMenuItem;
        private ToolStripMenuItem requestAmendmentConfirmationToolStripMenuItem;
        private ToolStripMenuItem requestIncreaseConfirmationToolStripMenuItem;
        private ToolStripMenuItem requestNovationConfirmationToolStripMenuItem;
        private ToolStripMenuItem requestQuoteToolStripMenuItem;
        private ToolStripMenuItem requestTerminationConfirmationToolStripMenuItem;
        private ToolStripMenuItem requestTradeConfirmationToolStripMenuItem;
        private ToolStripMenuItem requestTradeConfirmationToolStripMenuItem1;
        private ToolStripMenuItem requestTradeMatchToolStripMenuItem;
        private ToolStripMenuItem requestTradeStatusToolStripMenuItem;
        private ToolStripMenuItem requestValuationReportToolStripMenuItem;
        private ToolStripMenuItem tradeAmendmentRequestToolStripMenuItem;
        private ToolStripMenuItem tradeIncreaseRequestToolStripMenuItem;
        private ToolStripMenuItem tradeTerminationRequestToolStripMenuItem;
        private ToolStripMenuItem novationConsentRefusedToolStripMenuItem;
        private ToolStripMenuItem quoteAcceptanceConfirmedToolStripMenuItem;
        private ToolStripMenuItem quoteAlreadyExpiredToolStripMenuItem;
        private ToolStripMenuItem quoteUpdatedToolStripMenuItem;
        private ToolStripMenuItem requestQuoteResponseToolStripMenuItem;
        private ToolStripMenuItem tradeAffirmedToolStripMenuItem;
        private ToolStripMenuItem tradeAlreadyMatchedToolStripMenuItem;
        private ToolStripMenuItem tradeAlreadySubmittedToolStripMenuItem;
        private ToolStripMenuItem tradeAmendmentResponseToolStripMenuItem;
        private ToolStripMenuItem tradeIncreaseResponseToolStripMenuItem;
        private ToolStripMenuItem tradeNotFoundToolStripMenuItem;
        private ToolStripMenuItem tradeStatusToolStripMenuItem;
        private ToolStripMenuItem tradeTerminationResponseToolStripMenuItem;
        /// <summary>
        /// Hidden browser used only to open links and the help website in a new window.
        /// </summary>
        private WebBrowser web;
        /// <summary>
        /// Product items of New &gt; DataDocument; NewProduct passes the clicked item's Text to the
        /// trade's product choice, so these texts must match product names the choice knows.
        /// </summary>
        private ToolStripMenuItem brokerEquityOptionToolStripMenuItem;
        private ToolStripMenuItem bulletPaymentToolStripMenuItem;
        private ToolStripMenuItem capFloorToolStripMenuItem;
        private ToolStripMenuItem creditDefaultSwapToolStripMenuItem;
        private ToolStripMenuItem equityForwardToolStripMenuItem;
        private ToolStripMenuItem equityOptionToolStripMenuItem;
        private ToolStripMenuItem equityOptionTransactionSupplementToolStripMenuItem;
        private ToolStripMenuItem equitySwapToolStripMenuItem;
        private ToolStripMenuItem equitySwapTransactionSupplementToolStripMenuItem;
        private ToolStripMenuItem fraToolStripMenuItem;
        private ToolStripMenuItem fxAverageRateOptionToolStripMenuItem;
        private ToolStripMenuItem fxBarrierOptionToolStripMenuItem;
        private ToolStripMenuItem fxDigitalOptionToolStripMenuItem;
        private ToolStripMenuItem fxOptionLegToolStripMenuItem;
        private ToolStripMenuItem fxLegToolStripMenuItem;
        private ToolStripMenuItem fxSwapToolStripMenuItem;
        private ToolStripMenuItem returnSwapToolStripMenuItem;
        private ToolStripMenuItem strategyToolStripMenuItem;
        private ToolStripMenuItem swaptionToolStripMenuItem;
        private ToolStripMenuItem termDepositToolStripMenuItem;
        private ToolStripMenuItem valuationDocumentToolStripMenuItem;
        private ToolStripSeparator dataDocumentSeparator;
        private ToolStripMenuItem allocationAmendedToolStripMenuItem;
        private ToolStripMenuItem allocationCancelledToolStripMenuItem;
        private ToolStripMenuItem allocationCreatedToolStripMenuItem;
        private ToolStripMenuItem amendmentConfirmedToolStripMenuItem;
        private ToolStripMenuItem creditEventNotificationToolStripMenuItem;
        private ToolStripMenuItem increaseConfirmedToolStripMenuItem;
        private ToolStripMenuItem messageRejectedToolStripMenuItem;
        private ToolStripMenuItem novationAllegedToolStripMenuItem;
        private ToolStripMenuItem novationConfirmedToolStripMenuItem;
        private ToolStripMenuItem novationMatchedToolStripMenuItem;
        private ToolStripMenuItem novationStatusNotificationToolStripMenuItem;
        private ToolStripMenuItem positionReportToolStripMenuItem;
        private ToolStripMenuItem terminationConfirmedToolStripMenuItem;
        private ToolStripMenuItem tradeAffirmationToolStripMenuItem;
        private ToolStripMenuItem tradeAllegedToolStripMenuItem;
        private ToolStripMenuItem tradeAmendedToolStripMenuItem;
        private ToolStripMenuItem tradeCancelledToolStripMenuItem;
        private ToolStripMenuItem tradeConfirmedToolStripMenuItem;
        private ToolStripMenuItem tradeCreatedToolStripMenuItem;
        private ToolStripMenuItem tradeMatchedToolStripMenuItem;
        private ToolStripMenuItem tradeMismatchedToolStripMenuItem;
        private ToolStripMenuItem tradeNovatedToolStripMenuItem;
        private ToolStripMenuItem tradeUnmatchedToolStripMenuItem;
        private ToolStripMenuItem valuationReportToolStripMenuItem;
        /// <summary>
        /// Check item whose state is copied into isAutoValidate when it is clicked.
        /// </summary>
        private ToolStripMenuItem autoValidateFilesToolStripMenuItem;


        /// <summary>
        /// Built by LoadSchema from the configured scheme file; its codes and their descriptions
        /// are also fed into schema.
        /// </summary>
        public Drasazo.Finance.FpML.FpMLSchemeList schemeList;

        /// <summary>
        /// Pane and mode flags start false, so the directory and validation panes start hidden and
        /// auto-validation starts off; RefreshView turns the pane flags into collapsed panels.
        /// </summary>
        bool showDirectory,showValidation,isAutoValidate,isIncludeSubDir;
        /// <summary>
        /// Its top panel holds the folder tree and file list; the designer collapses it, so it
        /// appears only once showDirectory is set.
        /// </summary>
        private SplitContainer splitDirectory;
        /// <summary>
        /// Holds the single result table "tResult"; AddResult writes rows by column position, so
        /// the order Directory, File, Rule, Result, Reason set in the designer must be kept.
        /// </summary>
        private DataSet dsResult;
        private DataTable tblResult;
        private DataColumn colDir;
        private DataColumn colFile;
        private DataColumn colRule;
        private DataColumn colResult;
        private DataColumn colReason;
        private SplitContainer splitDirFile;
        /// <summary>
        /// Folder tree whose node FullPath is used as a file system path, because its PathSeparator
        /// is the platform directory separator.
        /// </summary>
        private TreeView tvDir;
        /// <summary>
        /// Lists the *.xml files of the folder selected in tvDir; it acts on selection only in
        /// auto-validate mode.
        /// </summary>
        private ListView lvFile;
        private SplitContainer splitResult;
        private ToolStripContainer toolStripContainer1;
        private MenuStrip menuStrip1;
        private StatusStrip status;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem directoryToolStripMenuItem;
        private ToolStripMenuItem documentToolStripMenuItem;
        private ToolStripMenuItem treeToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripStatusLabel statusLabel;
        private DataGridView dgResult;
        private DataGridViewTextBoxColumn directoryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fileDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ruleDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn resultDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn reasonDataGridViewTextBoxColumn;
        private SplitContainer splitTree;
        private SplitContainer splitDocumentDescription;
        /// <summary>
        /// The document tree. Each node is an FpMLTreeNode, an FpMLAttributeTreeNode or a plain
        /// TreeNode for a value, told apart by its Tag string.
        /// </summary>
        private TreeView tv;
        private Label lblTagName;
        private LinkLabel linkDescription;
        private Label lblDescription;
        private ToolStripMenuItem reloadSchemaToolStripMenuItem;
        /// <summary>
        /// Context menu of the document tree; menuTv_Opening empties it and builds it again for the
        /// selected node each time it opens.
        /// </summary>
        private ContextMenuStrip menuTv;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies the data folder, schema and scheme file paths, the placeholder texts
        /// strRequired and strEmpty, and the colors used in the XML view.
        /// </summary>
        DpConfiguration config = new DpConfiguration();
        /// <summary>
        /// These start true to match the Checked state the designer gives their View menu items.
        /// </summary>
        bool showDocument=true, showDescription=true, showTree=true;
        /// <summary>
        /// Parsed schema that answers the description lookups made when a tree node is selected.
        /// </summary>
        Drasazo.Finance.FpML.FpMLSchema schema = new Drasazo.Finance.FpML.FpMLSchema();
        /// <summary>
        /// The one document being edited; the New handlers replace its d member, and ViewFile loads
        /// into it.
        /// </summary>
        Drasazo.Finance.FpML.FpMLDocument fdoc = new Drasazo.Finance.FpML.FpMLDocument();
        /// <summary>
        /// path and file name the current document, and every validation row is attributed to them;
        /// folder is the folder last selected in tvDir.
        /// </summary>
        string path = "", file = "", folder = "";
        private TabControl tabDocument;
        private TabPage tabXML;
        private TabPage tabTerm;
        private WebBrowser webXML;
        private TextBox txtFile;
        private Button btnBrowse;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem dataDocumentToolStripMenuItem;
        private ToolStripMenuItem requestMessageToolStripMenuItem;
        private ToolStripMenuItem responseMessageToolStripMenuItem;
        private ToolStripMenuItem notificationMessageToolStripMenuItem;
        private ToolStripMenuItem swapToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator fileSeparator;
        private ToolStripMenuItem contentToolStripMenuItem;
        private ToolStripMenuItem valnoRelWebsiteToolStripMenuItem;
        private ToolStripSeparator helpSeparator;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private OpenFileDialog dlgOpen;
        private SaveFileDialog dlgSave;
        private ToolStripMenuItem blankDocumentToolStripMenuItem;

        /// <summary>
        /// InitializeComponent must run before LoadConfig, which fills tvDir and lvFile and writes
        /// into the web views. The handlers are attached to a static rules object, so every
        /// FpMLDocument that validates in this process reports here, including the temporary ones
        /// created by ValidateFile.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            LoadConfig();

            Drasazo.Finance.FpML.FpMLDocument.rules.OnValidationOk += 
                new Drasazo.Finance.FpML.FpMLValidationRules.ValidationOkHandler(rules_OnValidationOk);
            Drasazo.Finance.FpML.FpMLDocument.rules.OnValidationErr += 
                new Drasazo.Finance.FpML.FpMLValidationRules.ValidationErrHandler(rules_OnValidationErr);
            Drasazo.Finance.FpML.FpMLDocument.rules.OnParseError +=
                new Drasazo.Finance.FpML.FpMLValidationRules.ParseErrorHandler(rules_OnParseError);
        }
        private void frmMain_Load(object sender, EventArgs e)
        {
            DisplayStatus("Ready");
        }
        /// <summary>
        /// Reads the configuration, then rebuilds the folder tree, reloads the schema and redraws
        /// the view; the Options dialog calls it again after it closes.
        /// </summary>
        private void LoadConfig()
        {
            config.Reload();

            RefreshDir();
            lvFile.View = View.List;
            
            LoadSchema();

            RefreshView();
        }
        private void SaveConfig()
        {
            config.Save();
        }
        /// <summary>
        /// Each of the two files is optional: an empty path skips it, and a missing file shows a
        /// message and loading goes on. The "Schema loaded." status is set only in the scheme
        /// branch.
        /// </summary>
        private void LoadSchema()
        {
            DisplayStatus("Loading schema...");
            FileInfo f;

            if (config.schemaFile.Length > 0)
            {
                f = new FileInfo(config.schemaFile);
                if (!f.Exists)
                {
                    MessageBox.Show("Schema file " + f.FullName + " not found!");
                }
                else
                {
                    schema.ParseSchema(config.schemaFile);
                }
            }

            if (config.schemeFile.Length > 0)
            {
                f = new FileInfo(config.schemeFile);
                if (!f.Exists)
                {
                    MessageBox.Show("Scheme file " + f.FullName + " not found!");
                }
                else
                {
                    schemeList = new Drasazo.Finance.FpML.FpMLSchemeList(f.DirectoryName, f.Name);

                    foreach (Drasazo.Finance.FpML.CodeList cl in schemeList.codeList)
                    {
                        Drasazo.Finance.FpML.FpMLScheme s = cl.scheme;
                        foreach (Drasazo.Finance.FpML.SchemeCode e in s.schemeCode)
                        {
                            // Keys each code as "en:" + scheme short name + "/" + code; for a
                            // scheme named "s" with code "A" the key is "en:s/A".
                            string xpath = "en:" + s.shortName + "/" + e.code;
                            schema.AddDescription(xpath, e.description);
                        }
                    }
                    DisplayStatus("Schema loaded.");
                }
            }
        }
        /// <summary>
        /// Only the data folder and its direct subfolders are added here; deeper levels are added
        /// when a folder is selected, in tvDir_AfterSelect.
        /// </summary>
        public void RefreshDir()
        {
            tvDir.Nodes.Clear();

            // An empty data folder falls back to the root of the drive the program is on and is
            // also stored back into config.
            if (config.dataFolder.Length == 0)
                config.dataFolder = Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory);
            
            DirectoryInfo dir = new DirectoryInfo(config.dataFolder);
            // The root node's text is the full path, so FullPath of any child node builds into a
            // real folder path.
            TreeNode n = tvDir.Nodes.Add(dir.FullName);
            AddNode(n, dir.GetDirectories());
            n.Expand();
        }
        /// <summary>
        /// Adds one child node per folder name, with no recursion; later levels are added on
        /// selection.
        /// </summary>
        public void AddNode(TreeNode tn, DirectoryInfo[] dir)
        {
            foreach (DirectoryInfo d in dir)
            {
                tn.Nodes.Add(d.Name);
            }
        }

        /// <summary>
        /// Builds the nested layout: directory split (folders and files over the rest), result
        /// split (editor over the result grid), tree split (file box, Browse button and tree beside
        /// the tabs), and a document split (XML and Term Sheet tabs over the description pane). The
        /// grid is bound to dsResult.tResult only after EndInit, and the New submenus send their
        /// clicks through DropDownItemClicked to NewProduct or NewMessage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitDirectory = new System.Windows.Forms.SplitContainer();
            this.splitDirFile = new System.Windows.Forms.SplitContainer();
            this.tvDir = new System.Windows.Forms.TreeView();
            this.lvFile = new System.Windows.Forms.ListView();
            this.splitResult = new System.Windows.Forms.SplitContainer();
            this.splitTree = new System.Windows.Forms.SplitContainer();
            this.menuTv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.tv = new System.Windows.Forms.TreeView();
            this.splitDocumentDescription = new System.Windows.Forms.SplitContainer();
            this.tabDocument = new System.Windows.Forms.TabControl();
            this.tabXML = new System.Windows.Forms.TabPage();
            this.webXML = new System.Windows.Forms.WebBrowser();
            this.tabTerm = new System.Windows.Forms.TabPage();
            this.webTermSheet = new System.Windows.Forms.WebBrowser();
            this.web = new System.Windows.Forms.WebBrowser();
            this.lblTagName = new System.Windows.Forms.Label();
            this.linkDescription = new System.Windows.Forms.LinkLabel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.dgResult = new System.Windows.Forms.DataGridView();
            this.directoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ruleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reasonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dsResult = new System.Data.DataSet();
            this.tblResult = new System.Data.DataTable();
            this.colDir = new System.Data.DataColumn();
            this.colFile = new System.Data.DataColumn();
            this.colRule = new System.Data.DataColumn();
            this.colResult = new System.Data.DataColumn();
            this.colReason = new System.Data.DataColumn();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.status = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blankDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valuationDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataDocumentSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.swapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brokerEquityOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bulletPaymentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.capFloorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditDefaultSwapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equityForwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equityOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equityOptionTransactionSupplementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equitySwapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.equitySwapTransactionSupplementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fxAverageRateOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fxBarrierOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fxDigitalOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fxOptionLegToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fxLegToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fxSwapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.returnSwapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strategyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swaptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.termDepositToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelTradeConfirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelTradeMatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmTradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyTradeConfirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyTradeMatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novateTradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novationConsentRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestAllocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestAmendmentConfirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestIncreaseConfirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestNovationConfirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestQuoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestTerminationConfirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestTradeConfirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestTradeConfirmationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.requestTradeMatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestTradeStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestValuationReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAmendmentRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeIncreaseRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeTerminationRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.responseMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.acceptQuoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmationCancelledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novationConsentGrantedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novationConsentRefusedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quoteAcceptanceConfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quoteAlreadyExpiredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quoteUpdatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestQuoteResponseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAffirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAlreadyMatchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAlreadySubmittedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAmendmentResponseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeIncreaseResponseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeNotFoundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeTerminationResponseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notificationMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allocationAmendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allocationCancelledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allocationCreatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amendmentConfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creditEventNotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.increaseConfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageRejectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novationAllegedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novationConfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novationMatchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.novationStatusNotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.positionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminationConfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAffirmationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAllegedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeAmendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeCancelledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeConfirmedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeCreatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeMatchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeMismatchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeNovatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradeUnmatchedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valuationReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.descriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validateDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearValidationResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoValidateFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadSchemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valnoRelWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.splitDirectory.Panel1.SuspendLayout();
            this.splitDirectory.Panel2.SuspendLayout();
            this.splitDirectory.SuspendLayout();
            this.splitDirFile.Panel1.SuspendLayout();
            this.splitDirFile.Panel2.SuspendLayout();
            this.splitDirFile.SuspendLayout();
            this.splitResult.Panel1.SuspendLayout();
            this.splitResult.Panel2.SuspendLayout();
            this.splitResult.SuspendLayout();
            this.splitTree.Panel1.SuspendLayout();
            this.splitTree.Panel2.SuspendLayout();
            this.splitTree.SuspendLayout();
            this.splitDocumentDescription.Panel1.SuspendLayout();
            this.splitDocumentDescription.Panel2.SuspendLayout();
            this.splitDocumentDescription.SuspendLayout();
            this.tabDocument.SuspendLayout();
            this.tabXML.SuspendLayout();
            this.tabTerm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblResult)).BeginInit();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.status.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitDirectory
            // 
            this.splitDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDirectory.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitDirectory.Location = new System.Drawing.Point(0, 0);
            this.splitDirectory.Name = "splitDirectory";
            this.splitDirectory.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitDirectory.Panel1
            // 
            this.splitDirectory.Panel1.Controls.Add(this.splitDirFile);
            this.splitDirectory.Panel1Collapsed = true;
            this.splitDirectory.Panel1MinSize = 0;
            // 
            // splitDirectory.Panel2
            // 
            this.splitDirectory.Panel2.Controls.Add(this.splitResult);
            this.splitDirectory.Size = new System.Drawing.Size(669, 528);
            this.splitDirectory.SplitterDistance = 102;
            this.splitDirectory.TabIndex = 0;
            // 
            // splitDirFile
            // 
            this.splitDirFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDirFile.Location = new System.Drawing.Point(0, 0);
            this.splitDirFile.Name = "splitDirFile";
            // 
            // splitDirFile.Panel1
            // 
            this.splitDirFile.Panel1.Controls.Add(this.tvDir);
            // 
            // splitDirFile.Panel2
            // 
            this.splitDirFile.Panel2.Controls.Add(this.lvFile);
            this.splitDirFile.Size = new System.Drawing.Size(150, 102);
            this.splitDirFile.SplitterDistance = 64;
            this.splitDirFile.TabIndex = 0;
            // 
            // tvDir
            // 
            this.tvDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDir.Location = new System.Drawing.Point(0, 0);
            this.tvDir.Name = "tvDir";
            this.tvDir.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
            this.tvDir.Size = new System.Drawing.Size(64, 102);
            this.tvDir.TabIndex = 0;
            this.tvDir.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDir_AfterSelect);
            // 
            // lvFile
            // 
            this.lvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFile.Location = new System.Drawing.Point(0, 0);
            this.lvFile.Name = "lvFile";
            this.lvFile.Size = new System.Drawing.Size(82, 102);
            this.lvFile.TabIndex = 0;
            this.lvFile.UseCompatibleStateImageBehavior = false;
            this.lvFile.SelectedIndexChanged += new System.EventHandler(this.lvFile_SelectedIndexChanged);
            // 
            // splitResult
            // 
            this.splitResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitResult.Location = new System.Drawing.Point(0, 0);
            this.splitResult.Name = "splitResult";
            this.splitResult.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitResult.Panel1
            // 
            this.splitResult.Panel1.Controls.Add(this.splitTree);
            // 
            // splitResult.Panel2
            // 
            this.splitResult.Panel2.Controls.Add(this.dgResult);
            this.splitResult.Size = new System.Drawing.Size(669, 528);
            this.splitResult.SplitterDistance = 429;
            this.splitResult.TabIndex = 1;
            // 
            // splitTree
            // 
            this.splitTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTree.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTree.Location = new System.Drawing.Point(0, 0);
            this.splitTree.Name = "splitTree";
            // 
            // splitTree.Panel1
            // 
            this.splitTree.Panel1.ContextMenuStrip = this.menuTv;
            this.splitTree.Panel1.Controls.Add(this.btnBrowse);
            this.splitTree.Panel1.Controls.Add(this.txtFile);
            this.splitTree.Panel1.Controls.Add(this.tv);
            // 
            // splitTree.Panel2
            // 
            this.splitTree.Panel2.Controls.Add(this.splitDocumentDescription);
            this.splitTree.Size = new System.Drawing.Size(669, 429);
            this.splitTree.SplitterDistance = 223;
            this.splitTree.TabIndex = 1;
            // 
            // menuTv
            // 
            this.menuTv.Name = "menuTv";
            this.menuTv.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuTv.Size = new System.Drawing.Size(61, 4);
            this.menuTv.Opened += new System.EventHandler(this.menuTv_Opened);
            this.menuTv.Opening += new System.ComponentModel.CancelEventHandler(this.menuTv_Opening);
            this.menuTv.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuTv_ItemClicked);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(157, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(63, 23);
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFile
            // 
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFile.Location = new System.Drawing.Point(3, 3);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(148, 22);
            this.txtFile.TabIndex = 10;
            // 
            // tv
            // 
            this.tv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tv.ContextMenuStrip = this.menuTv;
            this.tv.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tv.FullRowSelect = true;
            this.tv.HideSelection = false;
            this.tv.LabelEdit = true;
            this.tv.Location = new System.Drawing.Point(0, 31);
            this.tv.Name = "tv";
            this.tv.ShowNodeToolTips = true;
            this.tv.Size = new System.Drawing.Size(223, 398);
            this.tv.TabIndex = 9;
            this.tv.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tv_DrawNode);
            this.tv.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tv_AfterLabelEdit);
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            this.tv.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_NodeMouseClick);
            // 
            // splitDocumentDescription
            // 
            this.splitDocumentDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDocumentDescription.Location = new System.Drawing.Point(0, 0);
            this.splitDocumentDescription.Name = "splitDocumentDescription";
            this.splitDocumentDescription.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitDocumentDescription.Panel1
            // 
            this.splitDocumentDescription.Panel1.Controls.Add(this.tabDocument);
            // 
            // splitDocumentDescription.Panel2
            // 
            this.splitDocumentDescription.Panel2.Controls.Add(this.web);
            this.splitDocumentDescription.Panel2.Controls.Add(this.lblTagName);
            this.splitDocumentDescription.Panel2.Controls.Add(this.linkDescription);
            this.splitDocumentDescription.Panel2.Controls.Add(this.lblDescription);
            this.splitDocumentDescription.Size = new System.Drawing.Size(442, 429);
            this.splitDocumentDescription.SplitterDistance = 305;
            this.splitDocumentDescription.TabIndex = 0;
            // 
            // tabDocument
            // 
            this.tabDocument.Controls.Add(this.tabXML);
            this.tabDocument.Controls.Add(this.tabTerm);
            this.tabDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDocument.Location = new System.Drawing.Point(0, 0);
            this.tabDocument.Name = "tabDocument";
            this.tabDocument.SelectedIndex = 0;
            this.tabDocument.Size = new System.Drawing.Size(442, 305);
            this.tabDocument.TabIndex = 0;
            // 
            // tabXML
            // 
            this.tabXML.Controls.Add(this.webXML);
            this.tabXML.Location = new System.Drawing.Point(4, 21);
            this.tabXML.Name = "tabXML";
            this.tabXML.Padding = new System.Windows.Forms.Padding(3);
            this.tabXML.Size = new System.Drawing.Size(434, 280);
            this.tabXML.TabIndex = 0;
            this.tabXML.Text = "XML";
            this.tabXML.UseVisualStyleBackColor = true;
            // 
            // webXML
            // 
            this.webXML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webXML.Location = new System.Drawing.Point(3, 3);
            this.webXML.MinimumSize = new System.Drawing.Size(20, 20);
            this.webXML.Name = "webXML";
            this.webXML.Size = new System.Drawing.Size(428, 274);
            this.webXML.TabIndex = 0;
            this.webXML.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            // 
            // tabTerm
            // 
            this.tabTerm.Controls.Add(this.webTermSheet);
            this.tabTerm.Location = new System.Drawing.Point(4, 21);
            this.tabTerm.Name = "tabTerm";
            this.tabTerm.Padding = new System.Windows.Forms.Padding(3);
            this.tabTerm.Size = new System.Drawing.Size(434, 280);
            this.tabTerm.TabIndex = 1;
            this.tabTerm.Text = "Term Sheet";
            this.tabTerm.UseVisualStyleBackColor = true;
            // 
            // webTermSheet
            // 
            this.webTermSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webTermSheet.Location = new System.Drawing.Point(3, 3);
            this.webTermSheet.MinimumSize = new System.Drawing.Size(20, 20);
            this.webTermSheet.Name = "webTermSheet";
            this.webTermSheet.Size = new System.Drawing.Size(428, 274);
            this.webTermSheet.TabIndex = 0;
            this.webTermSheet.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            // 
            // web
            // 
            this.web.Location = new System.Drawing.Point(364, 16);
            this.web.MinimumSize = new System.Drawing.Size(20, 20);
            this.web.Name = "web";
            this.web.Size = new System.Drawing.Size(56, 91);
            this.web.TabIndex = 7;
            this.web.Visible = false;
            // 
            // lblTagName
            // 
            this.lblTagName.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTagName.Location = new System.Drawing.Point(16, 16);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(311, 26);
            this.lblTagName.TabIndex = 6;
            // 
            // linkDescription
            // 
            this.linkDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkDescription.Location = new System.Drawing.Point(17, 93);
            this.linkDescription.Name = "linkDescription";
            this.linkDescription.Size = new System.Drawing.Size(319, 15);
            this.linkDescription.TabIndex = 5;
            this.linkDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDescription_LinkClicked);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.Location = new System.Drawing.Point(17, 42);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(354, 41);
            this.lblDescription.TabIndex = 4;
            // 
            // dgResult
            // 
            this.dgResult.AllowUserToAddRows = false;
            this.dgResult.AllowUserToDeleteRows = false;
            this.dgResult.AutoGenerateColumns = false;
            this.dgResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.directoryDataGridViewTextBoxColumn,
            this.fileDataGridViewTextBoxColumn,
            this.ruleDataGridViewTextBoxColumn,
            this.resultDataGridViewTextBoxColumn,
            this.reasonDataGridViewTextBoxColumn});
            this.dgResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgResult.Location = new System.Drawing.Point(0, 0);
            this.dgResult.MultiSelect = false;
            this.dgResult.Name = "dgResult";
            this.dgResult.ReadOnly = true;
            this.dgResult.RowTemplate.Height = 24;
            this.dgResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgResult.Size = new System.Drawing.Size(669, 95);
            this.dgResult.TabIndex = 0;
            this.dgResult.SelectionChanged += new System.EventHandler(this.dgResult_SelectionChanged);
            // 
            // directoryDataGridViewTextBoxColumn
            // 
            this.directoryDataGridViewTextBoxColumn.DataPropertyName = "Directory";
            this.directoryDataGridViewTextBoxColumn.HeaderText = "Directory";
            this.directoryDataGridViewTextBoxColumn.Name = "directoryDataGridViewTextBoxColumn";
            this.directoryDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fileDataGridViewTextBoxColumn
            // 
            this.fileDataGridViewTextBoxColumn.DataPropertyName = "File";
            this.fileDataGridViewTextBoxColumn.HeaderText = "File";
            this.fileDataGridViewTextBoxColumn.Name = "fileDataGridViewTextBoxColumn";
            this.fileDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ruleDataGridViewTextBoxColumn
            // 
            this.ruleDataGridViewTextBoxColumn.DataPropertyName = "Rule";
            this.ruleDataGridViewTextBoxColumn.HeaderText = "Rule";
            this.ruleDataGridViewTextBoxColumn.Name = "ruleDataGridViewTextBoxColumn";
            this.ruleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resultDataGridViewTextBoxColumn
            // 
            this.resultDataGridViewTextBoxColumn.DataPropertyName = "Result";
            this.resultDataGridViewTextBoxColumn.HeaderText = "Result";
            this.resultDataGridViewTextBoxColumn.Name = "resultDataGridViewTextBoxColumn";
            this.resultDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reasonDataGridViewTextBoxColumn
            // 
            this.reasonDataGridViewTextBoxColumn.DataPropertyName = "Reason";
            this.reasonDataGridViewTextBoxColumn.HeaderText = "Reason";
            this.reasonDataGridViewTextBoxColumn.Name = "reasonDataGridViewTextBoxColumn";
            this.reasonDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dsResult
            // 
            this.dsResult.DataSetName = "Result";
            this.dsResult.Tables.AddRange(new System.Data.DataTable[] {
            this.tblResult});
            // 
            // tblResult
            // 
            this.tblResult.Columns.AddRange(new System.Data.DataColumn[] {
            this.colDir,
            this.colFile,
            this.colRule,
            this.colResult,
            this.colReason});
            this.tblResult.TableName = "tResult";
            // 
            // colDir
            // 
            this.colDir.ColumnName = "Directory";
            // 
            // colFile
            // 
            this.colFile.ColumnName = "File";
            // 
            // colRule
            // 
            this.colRule.ColumnName = "Rule";
            // 
            // colResult
            // 
            this.colResult.ColumnName = "Result";
            // 
            // colReason
            // 
            this.colReason.ColumnName = "Reason";
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.status);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitDirectory);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(669, 528);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(669, 574);
            this.toolStripContainer1.TabIndex = 1;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // status
            // 
            this.status.Dock = System.Windows.Forms.DockStyle.None;
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.status.Location = new System.Drawing.Point(0, 0);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(669, 22);
            this.status.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(50, 17);
            this.statusLabel.Text = "Starting...";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.validateToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(669, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.fileSeparator,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blankDocumentToolStripMenuItem,
            this.dataDocumentToolStripMenuItem,
            this.requestMessageToolStripMenuItem,
            this.responseMessageToolStripMenuItem,
            this.notificationMessageToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "&New";
            // 
            // blankDocumentToolStripMenuItem
            // 
            this.blankDocumentToolStripMenuItem.Name = "blankDocumentToolStripMenuItem";
            this.blankDocumentToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.blankDocumentToolStripMenuItem.Text = "Blank Document";
            this.blankDocumentToolStripMenuItem.Click += new System.EventHandler(this.blankDocumentToolStripMenuItem_Click);
            // 
            // dataDocumentToolStripMenuItem
            // 
            this.dataDocumentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valuationDocumentToolStripMenuItem,
            this.dataDocumentSeparator,
            this.swapToolStripMenuItem,
            this.brokerEquityOptionToolStripMenuItem,
            this.bulletPaymentToolStripMenuItem,
            this.capFloorToolStripMenuItem,
            this.creditDefaultSwapToolStripMenuItem,
            this.equityForwardToolStripMenuItem,
            this.equityOptionToolStripMenuItem,
            this.equityOptionTransactionSupplementToolStripMenuItem,
            this.equitySwapToolStripMenuItem,
            this.equitySwapTransactionSupplementToolStripMenuItem,
            this.fraToolStripMenuItem,
            this.fxAverageRateOptionToolStripMenuItem,
            this.fxBarrierOptionToolStripMenuItem,
            this.fxDigitalOptionToolStripMenuItem,
            this.fxOptionLegToolStripMenuItem,
            this.fxLegToolStripMenuItem,
            this.fxSwapToolStripMenuItem,
            this.returnSwapToolStripMenuItem,
            this.strategyToolStripMenuItem,
            this.swaptionToolStripMenuItem,
            this.termDepositToolStripMenuItem});
            this.dataDocumentToolStripMenuItem.Name = "dataDocumentToolStripMenuItem";
            this.dataDocumentToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.dataDocumentToolStripMenuItem.Text = "DataDocument";
            this.dataDocumentToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.NewProduct);
            // 
            // valuationDocumentToolStripMenuItem
            // 
            this.valuationDocumentToolStripMenuItem.Name = "valuationDocumentToolStripMenuItem";
            this.valuationDocumentToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.valuationDocumentToolStripMenuItem.Text = "ValuationDocument";
            // 
            // dataDocumentSeparator
            // 
            this.dataDocumentSeparator.Name = "dataDocumentSeparator";
            this.dataDocumentSeparator.Size = new System.Drawing.Size(237, 6);
            // 
            // swapToolStripMenuItem
            // 
            this.swapToolStripMenuItem.Name = "swapToolStripMenuItem";
            this.swapToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.swapToolStripMenuItem.Text = "swap";
            // 
            // brokerEquityOptionToolStripMenuItem
            // 
            this.brokerEquityOptionToolStripMenuItem.Name = "brokerEquityOptionToolStripMenuItem";
            this.brokerEquityOptionToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.brokerEquityOptionToolStripMenuItem.Text = "brokerEquityOption";
            // 
            // bulletPaymentToolStripMenuItem
            // 
            this.bulletPaymentToolStripMenuItem.Name = "bulletPaymentToolStripMenuItem";
            this.bulletPaymentToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.bulletPaymentToolStripMenuItem.Text = "bulletPayment";
            // 
            // capFloorToolStripMenuItem
            // 
            this.capFloorToolStripMenuItem.Name = "capFloorToolStripMenuItem";
            this.capFloorToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.capFloorToolStripMenuItem.Text = "capFloor";
            // 
            // creditDefaultSwapToolStripMenuItem
            // 
            this.creditDefaultSwapToolStripMenuItem.Name = "creditDefaultSwapToolStripMenuItem";
            this.creditDefaultSwapToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.creditDefaultSwapToolStripMenuItem.Text = "creditDefaultSwap";
            // 
            // equityForwardToolStripMenuItem
            // 
            this.equityForwardToolStripMenuItem.Name = "equityForwardToolStripMenuItem";
            this.equityForwardToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.equityForwardToolStripMenuItem.Text = "equityForward";
            // 
            // equityOptionToolStripMenuItem
            // 
            this.equityOptionToolStripMenuItem.Name = "equityOptionToolStripMenuItem";
            this.equityOptionToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.equityOptionToolStripMenuItem.Text = "equityOption";
            // 
            // equityOptionTransactionSupplementToolStripMenuItem
            // 
            this.equityOptionTransactionSupplementToolStripMenuItem.Name = "equityOptionTransactionSupplementToolStripMenuItem";
            this.equityOptionTransactionSupplementToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.equityOptionTransactionSupplementToolStripMenuItem.Text = "equityOptionTransactionSupplement";
            // 
            // equitySwapToolStripMenuItem
            // 
            this.equitySwapToolStripMenuItem.Name = "equitySwapToolStripMenuItem";
            this.equitySwapToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.equitySwapToolStripMenuItem.Text = "equitySwap";
            // 
            // equitySwapTransactionSupplementToolStripMenuItem
            // 
            this.equitySwapTransactionSupplementToolStripMenuItem.Name = "equitySwapTransactionSupplementToolStripMenuItem";
            this.equitySwapTransactionSupplementToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.equitySwapTransactionSupplementToolStripMenuItem.Text = "equitySwapTransactionSupplement";
            // 
            // fraToolStripMenuItem
            // 
            this.fraToolStripMenuItem.Name = "fraToolStripMenuItem";
            this.fraToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fraToolStripMenuItem.Text = "fra";
            // 
            // fxAverageRateOptionToolStripMenuItem
            // 
            this.fxAverageRateOptionToolStripMenuItem.Name = "fxAverageRateOptionToolStripMenuItem";
            this.fxAverageRateOptionToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fxAverageRateOptionToolStripMenuItem.Text = "fxAverageRateOption";
            // 
            // fxBarrierOptionToolStripMenuItem
            // 
            this.fxBarrierOptionToolStripMenuItem.Name = "fxBarrierOptionToolStripMenuItem";
            this.fxBarrierOptionToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fxBarrierOptionToolStripMenuItem.Text = "fxBarrierOption";
            // 
            // fxDigitalOptionToolStripMenuItem
            // 
            this.fxDigitalOptionToolStripMenuItem.Name = "fxDigitalOptionToolStripMenuItem";
            this.fxDigitalOptionToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fxDigitalOptionToolStripMenuItem.Text = "fxDigitalOption";
            // 
            // fxOptionLegToolStripMenuItem
            // 
            this.fxOptionLegToolStripMenuItem.Name = "fxOptionLegToolStripMenuItem";
            this.fxOptionLegToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fxOptionLegToolStripMenuItem.Text = "fxSimpleOption";
            // 
            // fxLegToolStripMenuItem
            // 
            this.fxLegToolStripMenuItem.Name = "fxLegToolStripMenuItem";
            this.fxLegToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fxLegToolStripMenuItem.Text = "fxSingleLeg";
            // 
            // fxSwapToolStripMenuItem
            // 
            this.fxSwapToolStripMenuItem.Name = "fxSwapToolStripMenuItem";
            this.fxSwapToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.fxSwapToolStripMenuItem.Text = "fxSwap";
            // 
            // returnSwapToolStripMenuItem
            // 
            this.returnSwapToolStripMenuItem.Name = "returnSwapToolStripMenuItem";
            this.returnSwapToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.returnSwapToolStripMenuItem.Text = "returnSwap";
            // 
            // strategyToolStripMenuItem
            // 
            this.strategyToolStripMenuItem.Name = "strategyToolStripMenuItem";
            this.strategyToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.strategyToolStripMenuItem.Text = "strategy";
            // 
            // swaptionToolStripMenuItem
            // 
            this.swaptionToolStripMenuItem.Name = "swaptionToolStripMenuItem";
            this.swaptionToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.swaptionToolStripMenuItem.Text = "swaption";
            // 
            // termDepositToolStripMenuItem
            // 
            this.termDepositToolStripMenuItem.Name = "termDepositToolStripMenuItem";
            this.termDepositToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.termDepositToolStripMenuItem.Text = "termDeposit";
            // 
            // requestMessageToolStripMenuItem
            // 
            this.requestMessageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelTradeConfirmationToolStripMenuItem,
            this.cancelTradeMatchToolStripMenuItem,
            this.confirmTradeToolStripMenuItem,
            this.modifyTradeConfirmationToolStripMenuItem,
            this.modifyTradeMatchToolStripMenuItem,
            this.novateTradeToolStripMenuItem,
            this.novationConsentRequestToolStripMenuItem,
            this.requestAllocationToolStripMenuItem,
            this.requestAmendmentConfirmationToolStripMenuItem,
            this.requestIncreaseConfirmationToolStripMenuItem,
            this.requestNovationConfirmationToolStripMenuItem,
            this.requestQuoteToolStripMenuItem,
            this.requestTerminationConfirmationToolStripMenuItem,
            this.requestTradeConfirmationToolStripMenuItem,
            this.requestTradeConfirmationToolStripMenuItem1,
            this.requestTradeMatchToolStripMenuItem,
            this.requestTradeStatusToolStripMenuItem,
            this.requestValuationReportToolStripMenuItem,
            this.tradeAmendmentRequestToolStripMenuItem,
            this.tradeIncreaseRequestToolStripMenuItem,
            this.tradeTerminationRequestToolStripMenuItem});
            this.requestMessageToolStripMenuItem.Name = "requestMessageToolStripMenuItem";
            this.requestMessageToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.requestMessageToolStripMenuItem.Text = "RequestMessage";
            this.requestMessageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.NewMessage);
            // 
            // cancelTradeConfirmationToolStripMenuItem
            // 
            this.cancelTradeConfirmationToolStripMenuItem.Name = "cancelTradeConfirmationToolStripMenuItem";
            this.cancelTradeConfirmationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.cancelTradeConfirmationToolStripMenuItem.Text = "CancelTradeConfirmation";
            // 
            // cancelTradeMatchToolStripMenuItem
            // 
            this.cancelTradeMatchToolStripMenuItem.Name = "cancelTradeMatchToolStripMenuItem";
            this.cancelTradeMatchToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.cancelTradeMatchToolStripMenuItem.Text = "CancelTradeMatch";
            // 
            // confirmTradeToolStripMenuItem
            // 
            this.confirmTradeToolStripMenuItem.Name = "confirmTradeToolStripMenuItem";
            this.confirmTradeToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.confirmTradeToolStripMenuItem.Text = "ConfirmTrade";
            // 
            // modifyTradeConfirmationToolStripMenuItem
            // 
            this.modifyTradeConfirmationToolStripMenuItem.Name = "modifyTradeConfirmationToolStripMenuItem";
            this.modifyTradeConfirmationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.modifyTradeConfirmationToolStripMenuItem.Text = "ModifyTradeConfirmation";
            // 
            // modifyTradeMatchToolStripMenuItem
            // 
            this.modifyTradeMatchToolStripMenuItem.Name = "modifyTradeMatchToolStripMenuItem";
            this.modifyTradeMatchToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.modifyTradeMatchToolStripMenuItem.Text = "ModifyTradeMatch";
            // 
            // novateTradeToolStripMenuItem
            // 
            this.novateTradeToolStripMenuItem.Name = "novateTradeToolStripMenuItem";
            this.novateTradeToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.novateTradeToolStripMenuItem.Text = "NovateTrade";
            // 
            // novationConsentRequestToolStripMenuItem
            // 
            this.novationConsentRequestToolStripMenuItem.Name = "novationConsentRequestToolStripMenuItem";
            this.novationConsentRequestToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.novationConsentRequestToolStripMenuItem.Text = "NovationConsentRequest";
            // 
            // requestAllocationToolStripMenuItem
            // 
            this.requestAllocationToolStripMenuItem.Name = "requestAllocationToolStripMenuItem";
            this.requestAllocationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestAllocationToolStripMenuItem.Text = "RequestAllocation";
            // 
            // requestAmendmentConfirmationToolStripMenuItem
            // 
            this.requestAmendmentConfirmationToolStripMenuItem.Name = "requestAmendmentConfirmationToolStripMenuItem";
            this.requestAmendmentConfirmationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestAmendmentConfirmationToolStripMenuItem.Text = "RequestAmendmentConfirmation";
            // 
            // requestIncreaseConfirmationToolStripMenuItem
            // 
            this.requestIncreaseConfirmationToolStripMenuItem.Name = "requestIncreaseConfirmationToolStripMenuItem";
            this.requestIncreaseConfirmationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestIncreaseConfirmationToolStripMenuItem.Text = "RequestIncreaseConfirmation";
            // 
            // requestNovationConfirmationToolStripMenuItem
            // 
            this.requestNovationConfirmationToolStripMenuItem.Name = "requestNovationConfirmationToolStripMenuItem";
            this.requestNovationConfirmationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestNovationConfirmationToolStripMenuItem.Text = "RequestNovationConfirmation";
            // 
            // requestQuoteToolStripMenuItem
            // 
            this.requestQuoteToolStripMenuItem.Name = "requestQuoteToolStripMenuItem";
            this.requestQuoteToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestQuoteToolStripMenuItem.Text = "RequestQuote";
            // 
            // requestTerminationConfirmationToolStripMenuItem
            // 
            this.requestTerminationConfirmationToolStripMenuItem.Name = "requestTerminationConfirmationToolStripMenuItem";
            this.requestTerminationConfirmationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestTerminationConfirmationToolStripMenuItem.Text = "RequestTerminationConfirmation";
            // 
            // requestTradeConfirmationToolStripMenuItem
            // 
            this.requestTradeConfirmationToolStripMenuItem.Name = "requestTradeConfirmationToolStripMenuItem";
            this.requestTradeConfirmationToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestTradeConfirmationToolStripMenuItem.Text = "RequestTradeConfirmation";
            // 
            // requestTradeConfirmationToolStripMenuItem1
            // 
            this.requestTradeConfirmationToolStripMenuItem1.Name = "requestTradeConfirmationToolStripMenuItem1";
            this.requestTradeConfirmationToolStripMenuItem1.Size = new System.Drawing.Size(232, 22);
            this.requestTradeConfirmationToolStripMenuItem1.Text = "RequestTradeConfirmation";
            // 
            // requestTradeMatchToolStripMenuItem
            // 
            this.requestTradeMatchToolStripMenuItem.Name = "requestTradeMatchToolStripMenuItem";
            this.requestTradeMatchToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestTradeMatchToolStripMenuItem.Text = "RequestTradeMatch";
            // 
            // requestTradeStatusToolStripMenuItem
            // 
            this.requestTradeStatusToolStripMenuItem.Name = "requestTradeStatusToolStripMenuItem";
            this.requestTradeStatusToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestTradeStatusToolStripMenuItem.Text = "RequestTradeStatus";
            // 
            // requestValuationReportToolStripMenuItem
            // 
            this.requestValuationReportToolStripMenuItem.Name = "requestValuationReportToolStripMenuItem";
            this.requestValuationReportToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.requestValuationReportToolStripMenuItem.Text = "RequestValuationReport";
            // 
            // tradeAmendmentRequestToolStripMenuItem
            // 
            this.tradeAmendmentRequestToolStripMenuItem.Name = "tradeAmendmentRequestToolStripMenuItem";
            this.tradeAmendmentRequestToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.tradeAmendmentRequestToolStripMenuItem.Text = "TradeAmendmentRequest";
            // 
            // tradeIncreaseRequestToolStripMenuItem
            // 
            this.tradeIncreaseRequestToolStripMenuItem.Name = "tradeIncreaseRequestToolStripMenuItem";
            this.tradeIncreaseRequestToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.tradeIncreaseRequestToolStripMenuItem.Text = "TradeIncreaseRequest";
            // 
            // tradeTerminationRequestToolStripMenuItem
            // 
            this.tradeTerminationRequestToolStripMenuItem.Name = "tradeTerminationRequestToolStripMenuItem";
            this.tradeTerminationRequestToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.tradeTerminationRequestToolStripMenuItem.Text = "TradeTerminationRequest";
            // 
            // responseMessageToolStripMenuItem
            // 
            this.responseMessageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acceptQuoteToolStripMenuItem,
            this.confirmationCancelledToolStripMenuItem,
            this.novationConsentGrantedToolStripMenuItem,
            this.novationConsentRefusedToolStripMenuItem,
            this.quoteAcceptanceConfirmedToolStripMenuItem,
            this.quoteAlreadyExpiredToolStripMenuItem,
            this.quoteUpdatedToolStripMenuItem,
            this.requestQuoteResponseToolStripMenuItem,
            this.tradeAffirmedToolStripMenuItem,
            this.tradeAlreadyMatchedToolStripMenuItem,
            this.tradeAlreadySubmittedToolStripMenuItem,
            this.tradeAmendmentResponseToolStripMenuItem,
            this.tradeIncreaseResponseToolStripMenuItem,
            this.tradeNotFoundToolStripMenuItem,
            this.tradeStatusToolStripMenuItem,
            this.tradeTerminationResponseToolStripMenuItem});
            this.responseMessageToolStripMenuItem.Name = "responseMessageToolStripMenuItem";
            this.responseMessageToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.responseMessageToolStripMenuItem.Text = "ResponseMessage";
            this.responseMessageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.NewMessage);
            // 
            // acceptQuoteToolStripMenuItem
            // 
            this.acceptQuoteToolStripMenuItem.Name = "acceptQuoteToolStripMenuItem";
            this.acceptQuoteToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.acceptQuoteToolStripMenuItem.Text = "AcceptQuote";
            // 
            // confirmationCancelledToolStripMenuItem
            // 
            this.confirmationCancelledToolStripMenuItem.Name = "confirmationCancelledToolStripMenuItem";
            this.confirmationCancelledToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.confirmationCancelledToolStripMenuItem.Text = "ConfirmationCancelled";
            // 
            // novationConsentGrantedToolStripMenuItem
            // 
            this.novationConsentGrantedToolStripMenuItem.Name = "novationConsentGrantedToolStripMenuItem";
            this.novationConsentGrantedToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.novationConsentGrantedToolStripMenuItem.Text = "NovationConsentGranted";
            // 
            // novationConsentRefusedToolStripMenuItem
            // 
            this.novationConsentRefusedToolStripMenuItem.Name = "novationConsentRefusedToolStripMenuItem";
            this.novationConsentRefusedToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.novationConsentRefusedToolStripMenuItem.Text = "NovationConsentRefused";
            // 
            // quoteAcceptanceConfirmedToolStripMenuItem
            // 
            this.quoteAcceptanceConfirmedToolStripMenuItem.Name = "quoteAcceptanceConfirmedToolStripMenuItem";
            this.quoteAcceptanceConfirmedToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.quoteAcceptanceConfirmedToolStripMenuItem.Text = "QuoteAcceptanceConfirmed";
            // 
            // quoteAlreadyExpiredToolStripMenuItem
            // 
            this.quoteAlreadyExpiredToolStripMenuItem.Name = "quoteAlreadyExpiredToolStripMenuItem";
            this.quoteAlreadyExpiredToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.quoteAlreadyExpiredToolStripMenuItem.Text = "QuoteAlreadyExpired";
            // 
            // quoteUpdatedToolStripMenuItem
            // 
            this.quoteUpdatedToolStripMenuItem.Name = "quoteUpdatedToolStripMenuItem";
            this.quoteUpdatedToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.quoteUpdatedToolStripMenuItem.Text = "QuoteUpdated";
            // 
            // requestQuoteResponseToolStripMenuItem
            // 
            this.requestQuoteResponseToolStripMenuItem.Name = "requestQuoteResponseToolStripMenuItem";
            this.requestQuoteResponseToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.requestQuoteResponseToolStripMenuItem.Text = "RequestQuoteResponse";
            // 
            // tradeAffirmedToolStripMenuItem
            // 
            this.tradeAffirmedToolStripMenuItem.Name = "tradeAffirmedToolStripMenuItem";
            this.tradeAffirmedToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeAffirmedToolStripMenuItem.Text = "TradeAffirmed";
            // 
            // tradeAlreadyMatchedToolStripMenuItem
            // 
            this.tradeAlreadyMatchedToolStripMenuItem.Name = "tradeAlreadyMatchedToolStripMenuItem";
            this.tradeAlreadyMatchedToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeAlreadyMatchedToolStripMenuItem.Text = "TradeAlreadyMatched";
            // 
            // tradeAlreadySubmittedToolStripMenuItem
            // 
            this.tradeAlreadySubmittedToolStripMenuItem.Name = "tradeAlreadySubmittedToolStripMenuItem";
            this.tradeAlreadySubmittedToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeAlreadySubmittedToolStripMenuItem.Text = "TradeAlreadySubmitted";
            // 
            // tradeAmendmentResponseToolStripMenuItem
            // 
            this.tradeAmendmentResponseToolStripMenuItem.Name = "tradeAmendmentResponseToolStripMenuItem";
            this.tradeAmendmentResponseToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeAmendmentResponseToolStripMenuItem.Text = "TradeAmendmentResponse";
            // 
            // tradeIncreaseResponseToolStripMenuItem
            // 
            this.tradeIncreaseResponseToolStripMenuItem.Name = "tradeIncreaseResponseToolStripMenuItem";
            this.tradeIncreaseResponseToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeIncreaseResponseToolStripMenuItem.Text = "TradeIncreaseResponse";
            // 
            // tradeNotFoundToolStripMenuItem
            // 
            this.tradeNotFoundToolStripMenuItem.Name = "tradeNotFoundToolStripMenuItem";
            this.tradeNotFoundToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeNotFoundToolStripMenuItem.Text = "TradeNotFound";
            // 
            // tradeStatusToolStripMenuItem
            // 
            this.tradeStatusToolStripMenuItem.Name = "tradeStatusToolStripMenuItem";
            this.tradeStatusToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeStatusToolStripMenuItem.Text = "TradeStatus";
            // 
            // tradeTerminationResponseToolStripMenuItem
            // 
            this.tradeTerminationResponseToolStripMenuItem.Name = "tradeTerminationResponseToolStripMenuItem";
            this.tradeTerminationResponseToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.tradeTerminationResponseToolStripMenuItem.Text = "TradeTerminationResponse";
            // 
            // notificationMessageToolStripMenuItem
            // 
            this.notificationMessageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allocationAmendedToolStripMenuItem,
            this.allocationCancelledToolStripMenuItem,
            this.allocationCreatedToolStripMenuItem,
            this.amendmentConfirmedToolStripMenuItem,
            this.creditEventNotificationToolStripMenuItem,
            this.increaseConfirmedToolStripMenuItem,
            this.messageRejectedToolStripMenuItem,
            this.novationAllegedToolStripMenuItem,
            this.novationConfirmedToolStripMenuItem,
            this.novationMatchedToolStripMenuItem,
            this.novationStatusNotificationToolStripMenuItem,
            this.positionReportToolStripMenuItem,
            this.terminationConfirmedToolStripMenuItem,
            this.tradeAffirmationToolStripMenuItem,
            this.tradeAllegedToolStripMenuItem,
            this.tradeAmendedToolStripMenuItem,
            this.tradeCancelledToolStripMenuItem,
            this.tradeConfirmedToolStripMenuItem,
            this.tradeCreatedToolStripMenuItem,
            this.tradeMatchedToolStripMenuItem,
            this.tradeMismatchedToolStripMenuItem,
            this.tradeNovatedToolStripMenuItem,
            this.tradeUnmatchedToolStripMenuItem,
            this.valuationReportToolStripMenuItem});
            this.notificationMessageToolStripMenuItem.Name = "notificationMessageToolStripMenuItem";
            this.notificationMessageToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.notificationMessageToolStripMenuItem.Text = "NotificationMessage";
            this.notificationMessageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.NewMessage);
            // 
            // allocationAmendedToolStripMenuItem
            // 
            this.allocationAmendedToolStripMenuItem.Name = "allocationAmendedToolStripMenuItem";
            this.allocationAmendedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.allocationAmendedToolStripMenuItem.Text = "AllocationAmended";
            // 
            // allocationCancelledToolStripMenuItem
            // 
            this.allocationCancelledToolStripMenuItem.Name = "allocationCancelledToolStripMenuItem";
            this.allocationCancelledToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.allocationCancelledToolStripMenuItem.Text = "AllocationCancelled";
            // 
            // allocationCreatedToolStripMenuItem
            // 
            this.allocationCreatedToolStripMenuItem.Name = "allocationCreatedToolStripMenuItem";
            this.allocationCreatedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.allocationCreatedToolStripMenuItem.Text = "AllocationCreated";
            // 
            // amendmentConfirmedToolStripMenuItem
            // 
            this.amendmentConfirmedToolStripMenuItem.Name = "amendmentConfirmedToolStripMenuItem";
            this.amendmentConfirmedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.amendmentConfirmedToolStripMenuItem.Text = "AmendmentConfirmed";
            // 
            // creditEventNotificationToolStripMenuItem
            // 
            this.creditEventNotificationToolStripMenuItem.Name = "creditEventNotificationToolStripMenuItem";
            this.creditEventNotificationToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.creditEventNotificationToolStripMenuItem.Text = "CreditEventNotification";
            // 
            // increaseConfirmedToolStripMenuItem
            // 
            this.increaseConfirmedToolStripMenuItem.Name = "increaseConfirmedToolStripMenuItem";
            this.increaseConfirmedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.increaseConfirmedToolStripMenuItem.Text = "IncreaseConfirmed";
            // 
            // messageRejectedToolStripMenuItem
            // 
            this.messageRejectedToolStripMenuItem.Name = "messageRejectedToolStripMenuItem";
            this.messageRejectedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.messageRejectedToolStripMenuItem.Text = "MessageRejected";
            // 
            // novationAllegedToolStripMenuItem
            // 
            this.novationAllegedToolStripMenuItem.Name = "novationAllegedToolStripMenuItem";
            this.novationAllegedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.novationAllegedToolStripMenuItem.Text = "NovationAlleged";
            // 
            // novationConfirmedToolStripMenuItem
            // 
            this.novationConfirmedToolStripMenuItem.Name = "novationConfirmedToolStripMenuItem";
            this.novationConfirmedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.novationConfirmedToolStripMenuItem.Text = "NovationConfirmed";
            // 
            // novationMatchedToolStripMenuItem
            // 
            this.novationMatchedToolStripMenuItem.Name = "novationMatchedToolStripMenuItem";
            this.novationMatchedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.novationMatchedToolStripMenuItem.Text = "NovationMatched";
            // 
            // novationStatusNotificationToolStripMenuItem
            // 
            this.novationStatusNotificationToolStripMenuItem.Name = "novationStatusNotificationToolStripMenuItem";
            this.novationStatusNotificationToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.novationStatusNotificationToolStripMenuItem.Text = "NovationStatusNotification";
            // 
            // positionReportToolStripMenuItem
            // 
            this.positionReportToolStripMenuItem.Name = "positionReportToolStripMenuItem";
            this.positionReportToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.positionReportToolStripMenuItem.Text = "PositionReport";
            // 
            // terminationConfirmedToolStripMenuItem
            // 
            this.terminationConfirmedToolStripMenuItem.Name = "terminationConfirmedToolStripMenuItem";
            this.terminationConfirmedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.terminationConfirmedToolStripMenuItem.Text = "TerminationConfirmed";
            // 
            // tradeAffirmationToolStripMenuItem
            // 
            this.tradeAffirmationToolStripMenuItem.Name = "tradeAffirmationToolStripMenuItem";
            this.tradeAffirmationToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeAffirmationToolStripMenuItem.Text = "TradeAffirmation";
            // 
            // tradeAllegedToolStripMenuItem
            // 
            this.tradeAllegedToolStripMenuItem.Name = "tradeAllegedToolStripMenuItem";
            this.tradeAllegedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeAllegedToolStripMenuItem.Text = "TradeAlleged";
            // 
            // tradeAmendedToolStripMenuItem
            // 
            this.tradeAmendedToolStripMenuItem.Name = "tradeAmendedToolStripMenuItem";
            this.tradeAmendedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeAmendedToolStripMenuItem.Text = "TradeAmended";
            // 
            // tradeCancelledToolStripMenuItem
            // 
            this.tradeCancelledToolStripMenuItem.Name = "tradeCancelledToolStripMenuItem";
            this.tradeCancelledToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeCancelledToolStripMenuItem.Text = "TradeCancelled";
            // 
            // tradeConfirmedToolStripMenuItem
            // 
            this.tradeConfirmedToolStripMenuItem.Name = "tradeConfirmedToolStripMenuItem";
            this.tradeConfirmedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeConfirmedToolStripMenuItem.Text = "TradeConfirmed";
            // 
            // tradeCreatedToolStripMenuItem
            // 
            this.tradeCreatedToolStripMenuItem.Name = "tradeCreatedToolStripMenuItem";
            this.tradeCreatedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeCreatedToolStripMenuItem.Text = "TradeCreated";
            // 
            // tradeMatchedToolStripMenuItem
            // 
            this.tradeMatchedToolStripMenuItem.Name = "tradeMatchedToolStripMenuItem";
            this.tradeMatchedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeMatchedToolStripMenuItem.Text = "TradeMatched";
            // 
            // tradeMismatchedToolStripMenuItem
            // 
            this.tradeMismatchedToolStripMenuItem.Name = "tradeMismatchedToolStripMenuItem";
            this.tradeMismatchedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeMismatchedToolStripMenuItem.Text = "TradeMismatched";
            // 
            // tradeNovatedToolStripMenuItem
            // 
            this.tradeNovatedToolStripMenuItem.Name = "tradeNovatedToolStripMenuItem";
            this.tradeNovatedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeNovatedToolStripMenuItem.Text = "TradeNovated";
            // 
            // tradeUnmatchedToolStripMenuItem
            // 
            this.tradeUnmatchedToolStripMenuItem.Name = "tradeUnmatchedToolStripMenuItem";
            this.tradeUnmatchedToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.tradeUnmatchedToolStripMenuItem.Text = "TradeUnmatched";
            // 
            // valuationReportToolStripMenuItem
            // 
            this.valuationReportToolStripMenuItem.Name = "valuationReportToolStripMenuItem";
            this.valuationReportToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.valuationReportToolStripMenuItem.Text = "ValuationReport";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // fileSeparator
            // 
            this.fileSeparator.Name = "fileSeparator";
            this.fileSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.directoryToolStripMenuItem,
            this.documentToolStripMenuItem,
            this.treeToolStripMenuItem,
            this.descriptionToolStripMenuItem,
            this.validationToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // directoryToolStripMenuItem
            // 
            this.directoryToolStripMenuItem.CheckOnClick = true;
            this.directoryToolStripMenuItem.Name = "directoryToolStripMenuItem";
            this.directoryToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.directoryToolStripMenuItem.Text = "Directory";
            this.directoryToolStripMenuItem.Click += new System.EventHandler(this.directoryToolStripMenuItem_Click);
            // 
            // documentToolStripMenuItem
            // 
            this.documentToolStripMenuItem.Checked = true;
            this.documentToolStripMenuItem.CheckOnClick = true;
            this.documentToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.documentToolStripMenuItem.Name = "documentToolStripMenuItem";
            this.documentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.documentToolStripMenuItem.Text = "Document View";
            this.documentToolStripMenuItem.Click += new System.EventHandler(this.documentToolStripMenuItem_Click);
            // 
            // treeToolStripMenuItem
            // 
            this.treeToolStripMenuItem.Checked = true;
            this.treeToolStripMenuItem.CheckOnClick = true;
            this.treeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.treeToolStripMenuItem.Name = "treeToolStripMenuItem";
            this.treeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.treeToolStripMenuItem.Text = "Tree View";
            this.treeToolStripMenuItem.Click += new System.EventHandler(this.treeToolStripMenuItem_Click);
            // 
            // validationToolStripMenuItem
            // 
            this.validationToolStripMenuItem.CheckOnClick = true;
            this.validationToolStripMenuItem.Name = "validationToolStripMenuItem";
            this.validationToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.validationToolStripMenuItem.Text = "Validation";
            this.validationToolStripMenuItem.Click += new System.EventHandler(this.validationToolStripMenuItem_Click);
            // 
            // descriptionToolStripMenuItem
            // 
            this.descriptionToolStripMenuItem.Checked = true;
            this.descriptionToolStripMenuItem.CheckOnClick = true;
            this.descriptionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.descriptionToolStripMenuItem.Name = "descriptionToolStripMenuItem";
            this.descriptionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.descriptionToolStripMenuItem.Text = "Description";
            this.descriptionToolStripMenuItem.Click += new System.EventHandler(this.descriptionToolStripMenuItem_Click);
            // 
            // validateToolStripMenuItem
            // 
            this.validateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.validateDocumentToolStripMenuItem,
            this.clearValidationResultToolStripMenuItem,
            this.autoValidateFilesToolStripMenuItem});
            this.validateToolStripMenuItem.Name = "validateToolStripMenuItem";
            this.validateToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.validateToolStripMenuItem.Text = "Validate";
            // 
            // validateDocumentToolStripMenuItem
            // 
            this.validateDocumentToolStripMenuItem.Name = "validateDocumentToolStripMenuItem";
            this.validateDocumentToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.validateDocumentToolStripMenuItem.Text = "Validate Document";
            this.validateDocumentToolStripMenuItem.Click += new System.EventHandler(this.validateDocumentToolStripMenuItem_Click);
            // 
            // clearValidationResultToolStripMenuItem
            // 
            this.clearValidationResultToolStripMenuItem.Name = "clearValidationResultToolStripMenuItem";
            this.clearValidationResultToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.clearValidationResultToolStripMenuItem.Text = "Clear Validation Result";
            this.clearValidationResultToolStripMenuItem.Click += new System.EventHandler(this.clearValidationResultToolStripMenuItem_Click);
            // 
            // autoValidateFilesToolStripMenuItem
            // 
            this.autoValidateFilesToolStripMenuItem.CheckOnClick = true;
            this.autoValidateFilesToolStripMenuItem.Name = "autoValidateFilesToolStripMenuItem";
            this.autoValidateFilesToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.autoValidateFilesToolStripMenuItem.Text = "Auto Validate Files";
            this.autoValidateFilesToolStripMenuItem.Click += new System.EventHandler(this.autoValidateFilesToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reloadSchemaToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // reloadSchemaToolStripMenuItem
            // 
            this.reloadSchemaToolStripMenuItem.Name = "reloadSchemaToolStripMenuItem";
            this.reloadSchemaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.reloadSchemaToolStripMenuItem.Text = "Reload Schema";
            this.reloadSchemaToolStripMenuItem.Click += new System.EventHandler(this.reloadSchemaToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentToolStripMenuItem,
            this.valnoRelWebsiteToolStripMenuItem,
            this.helpSeparator,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentToolStripMenuItem
            // 
            this.contentToolStripMenuItem.Name = "contentToolStripMenuItem";
            this.contentToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.contentToolStripMenuItem.Text = "&Content";
            this.contentToolStripMenuItem.Click += new System.EventHandler(this.contentToolStripMenuItem_Click);
            // 
            // valnoRelWebsiteToolStripMenuItem
            // 
            this.valnoRelWebsiteToolStripMenuItem.Name = "valnoRelWebsiteToolStripMenuItem";
            this.valnoRelWebsiteToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.valnoRelWebsiteToolStripMenuItem.Text = "&Fernwood Analytics Website";
            this.valnoRelWebsiteToolStripMenuItem.Click += new System.EventHandler(this.valnoRelWebsiteToolStripMenuItem_Click);
            // 
            // helpSeparator
            // 
            this.helpSeparator.Name = "helpSeparator";
            this.helpSeparator.Size = new System.Drawing.Size(187, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "dps.chm";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(669, 574);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "frmMain";
            this.Text = "FpML Editor by Fernwood Analytics";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.splitDirectory.Panel1.ResumeLayout(false);
            this.splitDirectory.Panel2.ResumeLayout(false);
            this.splitDirectory.ResumeLayout(false);
            this.splitDirFile.Panel1.ResumeLayout(false);
            this.splitDirFile.Panel2.ResumeLayout(false);
            this.splitDirFile.ResumeLayout(false);
            this.splitResult.Panel1.ResumeLayout(false);
            this.splitResult.Panel2.ResumeLayout(false);
            this.splitResult.ResumeLayout(false);
            this.splitTree.Panel1.ResumeLayout(false);
            this.splitTree.Panel1.PerformLayout();
            this.splitTree.Panel2.ResumeLayout(false);
            this.splitTree.ResumeLayout(false);
            this.splitDocumentDescription.Panel1.ResumeLayout(false);
            this.splitDocumentDescription.Panel2.ResumeLayout(false);
            this.splitDocumentDescription.ResumeLayout(false);
            this.tabDocument.ResumeLayout(false);
            this.tabXML.ResumeLayout(false);
            this.tabTerm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblResult)).EndInit();
            this.dgResult.DataMember = "tResult";
            this.dgResult.DataSource = this.dsResult;
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// WinForms and the WebBrowser control need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }

        /// <summary>
        /// Shows the .xml files of the chosen folder and, in auto-validate mode, validates all of
        /// them into a freshly cleared result grid.
        /// </summary>
        private void tvDir_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lvFile.Items.Clear();

            TreeNode tn = tvDir.SelectedNode;
            folder = tn.FullPath;
            DirectoryInfo dir = new DirectoryInfo(folder);
            // Subfolders are loaded lazily here. A folder without subfolders is scanned again each
            // time it is selected.
            if (tn.Nodes.Count == 0) AddNode(tn, dir.GetDirectories());

            foreach(FileInfo f in dir.GetFiles("*.xml"))
            {
                lvFile.Items.Add(f.Name);
            }

            if (isAutoValidate)
            {
                bool result = true;
                ClearResult();
                foreach (FileInfo f in dir.GetFiles("*.xml"))
                {
                    // The &= keeps going after a failure, so every file is checked and reports its
                    // own rows.
                    result &= ValidateFile(f.FullName);
                }
                // One passing row for the whole folder, added only when every file passed;
                // ValidateFile adds no per-file passing rows in this mode.
                if (result) AddResult(folder, "", "draterex-Final", true, "No error found.");
            }
        }

        /// <summary>
        /// Appends e's subtree after the parent's existing children, with no node marked for
        /// expansion.
        /// </summary>
        private FpMLTreeNode AddToTree(FpMLTreeNode parent,Drasazo.Finance.FpML.FpMLElementBase e)
        {
            return AddToTree(parent, e, parent.Nodes.Count);            
        }

        /// <summary>
        /// Appends e's subtree and expands the node built for eExpand if it lies in that subtree.
        /// </summary>
        private FpMLTreeNode AddToTree(FpMLTreeNode parent,Drasazo.Finance.FpML.FpMLElementBase e,Drasazo.Finance.FpML.FpMLElementBase eExpand)
        {
            return AddToTree(parent, e, eExpand, parent.Nodes.Count);
        }
        /// <summary>
        /// Builds the subtree at pos, then expands and scrolls to the returned node if it stands
        /// for eExpand. Child subtrees recurse through the three-argument overload, so this check
        /// runs at every level and finds eExpand wherever it sits.
        /// </summary>
        private FpMLTreeNode AddToTree(FpMLTreeNode parent,Drasazo.Finance.FpML.FpMLElementBase e,Drasazo.Finance.FpML.FpMLElementBase eExpand,int pos)
        {
            FpMLTreeNode tn = AddToTree(parent, e,pos,eExpand);
            if ((string)tn.Tag != "value" && tn.fpMLBase == eExpand)
            {
                tn.EnsureVisible();
                tn.Expand();
            }

            return tn;
        }

        /// <summary>
        /// Core tree builder. An element that has data gets its own blue "element" node at pos. An
        /// object that has data but is not an element adds no node, and its value, attributes and
        /// children go straight onto parent. An object without data adds nothing, and parent is
        /// returned.
        /// </summary>
        private FpMLTreeNode AddToTree(FpMLTreeNode parent, Drasazo.Finance.FpML.FpMLElementBase e, int pos, Drasazo.Finance.FpML.FpMLElementBase eExpand = null)
        {

            FpMLTreeNode tn;

            if (e.IsElement() & e.hasData)
            {
                tn = parent.AddElement(e,pos);
                tn.Tag = "element";
                tn.ForeColor = Color.Blue;
            }
            else
            {
                tn = parent;
            }

            if (e.hasData)
            {
                // A value child exists only for objects that may hold text; empty text is shown as
                // the strEmpty placeholder, so the node is still visible and can be edited.
                if (e.innerTextMaxLength > 0) { 
                    TreeNode tnText = new TreeNode(e.innerText);
                    if (e.innerText.Length == 0) tnText.Text = config.strEmpty;
                    tnText.Tag = "value";
                    tn.Nodes.Add(tnText);
                }

                foreach (Drasazo.Finance.FpML.FpMLAttribute a in e.attributes.Values)
                {
                    if (a.hasData)
                    {
                        // Each attribute node gets exactly one value child; TreeNodeToHtml reads
                        // it as Nodes[0].
                        FpMLAttributeTreeNode attributeNode = new FpMLAttributeTreeNode(a);
                        attributeNode.Tag = "attribute";
                        attributeNode.ForeColor = Color.Red;
                        TreeNode valueNode = new TreeNode(a.innerText);
                        if (a.innerText.Length == 0) valueNode.Text = config.strEmpty;
                        valueNode.Tag = "value";
                        attributeNode.Nodes.Add(valueNode);
                        tn.Nodes.Add(attributeNode);
                    }
                }

                foreach (Drasazo.Finance.FpML.FpMLElementBase c in e.GetChildElements())
                {
                    // Children are always added with the append-and-expand overload, so only the
                    // top call uses pos.
                    AddToTree(tn, c, eExpand);
                }
            }
            return tn;
        }

        /// <summary>
        /// Removes the rows but keeps the table and its columns.
        /// </summary>
        void ClearResult()
        {
            dsResult.Tables["tResult"].Clear();
        }

        /// <summary>
        /// Outside auto-validate mode, selecting a file does nothing. In that mode the file is
        /// opened in the editor and validated at once, and an empty selection blanks the XML view.
        /// </summary>
        private void lvFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isAutoValidate)
            {
                if (lvFile.SelectedItems.Count > 0)
                {
                    ClearResult();
                    
                    ListViewItem lvi = lvFile.SelectedItems[0];
                    // folder was set by tvDir_AfterSelect, which filled this list.
                    string fileName = Path.Combine(folder, lvi.Text);
                    ViewFile(fileName);

                    ValidateCurrentDocument();
                }
                else
                {
                    webXML.Url = new Uri("about:blank");
                    webXML.Update();
                }
            }
        }
        /// <summary>
        /// Error rows arrive through rules_OnValidationErr and carry the current path and file. A
        /// passing row is added here only outside auto-validate mode.
        /// </summary>
        private bool ValidateCurrentDocument()
        {
            bool result = fdoc.Validate();
            if (result && !isAutoValidate)
                AddResult(path, file, "draterex-Final", true, "No error found.");
            DisplayStatus(Path.Combine(path, file) + " validation completed.");

            return result;
        }

        /// <summary>
        /// Validates a file from disk without loading it into the editor. It sets path and file
        /// first so the shared rule handlers attribute their rows to this file, and gives them back
        /// to the editor's document after. Files that are missing or not .xml count as passing.
        /// </summary>
        bool ValidateFile(string vFile)
        {
            DisplayStatus("Validating " + vFile + "...");
            // Lets the status label repaint while a folder is validated file by file.
            Application.DoEvents();

            FileInfo f = new FileInfo(vFile);
            // Keeps the editor's own path and file so they can be restored at the end, whatever
            // the outcome.
            string docPath = path, docFile = file;
            path = f.DirectoryName;
            file = f.Name;
            bool result = true;
            if (f.Exists & f.Extension.ToLower() == ".xml")
            {
                try
                {
                    // A separate document object, so the editor's fdoc and its tree are left
                    // untouched.
                    Drasazo.Finance.FpML.FpMLDocument doc = new Drasazo.Finance.FpML.FpMLDocument(vFile);
                    result = doc.Validate();
                }
                // A file that is not well-formed XML fails as a parse problem.
                catch (System.Xml.XmlException ex)
                {
                    result = false;
                    AddResult(path, file, "draterex-Parse", false, ex.Message);
                }
                if (result && !isAutoValidate)
                    AddResult(path, file, "draterex-Final", true, "No error found.");
                DisplayStatus(vFile + " validation completed.");
            }
            path = docPath;
            file = docFile;

            return result;
        }

        /// <summary>
        /// Adds one grid row. The result flag becomes the text "Ok" or "Failed", and the values are
        /// placed by column index in the designer's column order.
        /// </summary>
        void AddResult(string dir, string file, string rule, bool result, string reason)
        {
            DataRow r = dsResult.Tables["tResult"].NewRow();
            r[0] = dir;
            r[1] = file;
            r[2] = rule;
            if (result) r[3] = "Ok";
                else r[3] = "Failed";
            r[4]= reason;
            dsResult.Tables[0].Rows.Add(r);
        }
        /// <summary>
        /// Prefixes the message with the current long time string, so repeated messages can be told
        /// apart.
        /// </summary>
        void DisplayStatus(string s)
        {
            status.Items["statusLabel"].Text = DateTime.Now.ToLongTimeString() + " " + s;
        }

        /// <summary>
        /// Wraps the rendered tree in a page. With nothing selected, the "selected" anchor goes at
        /// the top so RefreshView scrolls back to the start.
        /// </summary>
        string TreeViewToHtml(TreeView t)
        {
            string s = "<html><body>";
            if (t.SelectedNode == null) s += "<a id=\"selected\"/>";
            foreach (TreeNode tn in t.Nodes)
            {
                s += TreeNodeToHtml(tn);
            }

            s += "</body></html>";
            return s;
        }

        /// <summary>
        /// Renders one element node and its subtree as escaped pseudo-XML: opening tag with
        /// attributes, value, child elements, then closing tag. The selected node is wrapped in
        /// bold with the anchor "selected" that RefreshView scrolls to.
        /// </summary>
        string TreeNodeToHtml(TreeNode tn)
        {
            string s = "";
            string t = System.Net.WebUtility.HtmlEncode(tn.Text);
            string currAttr = "";
            string childrenElm = "";
            string currVal = "";
            string depthIndent = "&nbsp;&nbsp;";
            string depthIndentStr = "";

            // Indentation is two non-breaking spaces per tree level; a node at Level 3 gets six.
            for (int i=0;i<tn.Level;i++) depthIndentStr+=depthIndent;

            // Every node except one whose text is "FpML" starts on a new line, so that node's
            // output has no leading break.
            if (tn.Text!="FpML") s = "<br>\r\n" + depthIndentStr;
            foreach (TreeNode n in tn.Nodes)
            {
                switch ((string)n.Tag)
                {
                    case "element":
                        childrenElm += TreeNodeToHtml(n);
                        break;
                    case "attribute":
                        if (n == tv.SelectedNode)
                            currAttr += " <a id=\"selected\"/><b><font color=\"" + config.colorXmlAttribute + "\">" +
                                        System.Net.WebUtility.HtmlEncode(n.Text) + "</font></b>=\"" + System.Net.WebUtility.HtmlEncode(n.Nodes[0].Text) + "\"";  
                        else
                            currAttr += " <font color=\"" + config.colorXmlAttribute + "\">" +
                                        System.Net.WebUtility.HtmlEncode(n.Text) + "</font>=\"" + System.Net.WebUtility.HtmlEncode(n.Nodes[0].Text) + "\"";  
                        break;

                    case "value":
                        // Placeholder values are left out, so an element still waiting for data
                        // renders as an empty tag pair.
                        if (n.Text != config.strRequired & n.Text != config.strEmpty)
                        {
                            currVal = "<font color=\"" + config.colorXmlValue + "\">" + System.Net.WebUtility.HtmlEncode(n.Text) + "</font>";
                            if (n == tv.SelectedNode) currVal = "<a id=\"selected\"/><b>" + currVal + "</b>";
                        }
                        break;
                }
            }

            // When there are children, the closing tag goes on its own line at this node's indent.
            if (childrenElm.Length > 0 ) { childrenElm = childrenElm+ "<br>\r\n" + depthIndentStr; }
            
            if (tn == tv.SelectedNode) {
                s = s + "<a id=\"selected\"/>&lt;<b><font color=\"" + config.colorXmlElement + "\">" + t + "</font>" + currAttr + "&gt;" + currVal + childrenElm + "&lt;/" + t + "&gt;</b>";
            } else {
                s = s + "&lt;<font color=\"" + config.colorXmlElement + "\">" + t + "</font>" + currAttr + "&gt;" + currVal + childrenElm + "&lt;/" + t + "&gt;"; 
            }

            return s;
        }

        /// <summary>
        /// Rebuilds the whole tree from fdoc.d and expands the branch that holds bExpand.
        /// </summary>
        void RefreshTree(Drasazo.Finance.FpML.FpMLElementBase bExpand)
        {
            tv.Nodes.Clear();

            FpMLTreeNode rootNode = new FpMLTreeNode(fdoc.d);
            rootNode.Tag = "root";
            tv.Nodes.Add(rootNode);

            // The root's attributes are added here because AddToTree is only run on the document's
            // elements, not on the root itself.
            foreach (Drasazo.Finance.FpML.FpMLAttribute a in rootNode.fpMLElement.attributes.Values)
            {
                if (a.hasData)
                {
                    FpMLAttributeTreeNode c = new FpMLAttributeTreeNode(a);
                    c.Tag = "attribute";
                    c.ForeColor = Color.Red;
                    TreeNode n = new TreeNode(a.innerText);
                    n.Tag = "value";
                    c.Nodes.Add(n);
                    rootNode.Nodes.Add(c);
                }
            }
            
            foreach (Drasazo.Finance.FpML.FpMLElementBase d in fdoc.d.document.elements)
            {
                AddToTree(rootNode, d,bExpand);
            }

            // After Clear and a single Add, TopNode is the new root node.
            tv.TopNode.Expand();
        }

        /// <summary>
        /// Applies the title and pane flags, then rewrites both HTML views from scratch. It runs
        /// after almost every edit and selection, so its cost grows with the size of the document.
        /// </summary>
        void RefreshView()
        {
            if (file.Length > 0)
                this.Text = file + ": " + fdoc.d.docType + " - draterex FpML Editor";
            else
                this.Text = "draterex FpML Editor";

            // Collapsing a panel hides its controls without removing them, so turning a flag back
            // on shows them again unchanged.
            splitDirectory.Panel1Collapsed = !showDirectory;
            splitDocumentDescription.Panel1Collapsed = !showDocument;
            splitDocumentDescription.Panel2Collapsed = !showDescription;
            splitTree.Panel1Collapsed = !showTree;
            splitResult.Panel2Collapsed = !showValidation;

            webTermSheet.Document.OpenNew(true);
            webTermSheet.Document.Write(fdoc.ToHTML());

            webXML.Document.OpenNew(true);
            webXML.Document.Write(TreeViewToHtml(tv));

            HtmlElement anchor = webXML.Document.GetElementById("selected");
            // The anchor is written by TreeNodeToHtml or TreeViewToHtml, so the XML view follows
            // the tree selection.
            if (anchor != null) anchor.ScrollIntoView(true);
        }

        /// <summary>
        /// Loads a file into fdoc and makes it the current path and file. An empty name, or a file
        /// that holds no FpML document, does nothing; a file that is not well-formed XML is reported
        /// as a parse problem of that file.
        /// </summary>
        void ViewFile(string fileName)
        {
            bool opened = false;
            // The && keeps OpenFile from running on an empty name. A parse exception is logged
            // against the file being opened, because path and file still name the previous
            // document.
            try { opened = fileName.Length > 0 && fdoc.OpenFile(fileName); }
            catch (System.Xml.XmlException ex) { AddResult(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), "draterex-Parse", false, ex.Message); }
            // path and file change only after a successful open, so a failed open leaves the
            // earlier document current.
            if (opened)
            {
                FileInfo f = new FileInfo(fileName);
                file = f.Name;
                path = f.DirectoryName;
                txtFile.Text = file;

                RefreshTree(fdoc.d);
                RefreshView();
            }
        }

        /// <summary>
        /// Parse problems are reported as rows against the file the node was read from, which is
        /// not yet the current file while ViewFile reads it. Nodes whose name starts with '#' are
        /// skipped, which leaves out text-type nodes and reports only named ones.
        /// </summary>
        void rules_OnParseError(Drasazo.Finance.FpML.FpMLBase b, Drasazo.Finance.FpML.ParseErrorEventArgs e)
        {
            if (e.xmlNode != null)
            {
                if (!e.xmlNode.Name.StartsWith("#"))
                {
                    // BaseURI is a URI string; going through Uri.LocalPath turns it back into a
                    // file system path for the Directory and File columns.
                    FileInfo f = new FileInfo(new Uri(e.xmlNode.OwnerDocument.BaseURI).LocalPath);
                    AddResult(f.DirectoryName, f.Name, "draterex-Parse", false, e.xmlNode.Name + ": " + e.errMessage);
                }
            }
        }

        /// <summary>
        /// Passing rules add no rows; the single passing row is added by ValidateCurrentDocument or
        /// ValidateFile instead.
        /// </summary>
        void rules_OnValidationOk(Drasazo.Finance.FpML.FpMLElementBase b,Drasazo.Finance.FpML.FpMLValidationEventArgs e)
        {
        }
        /// <summary>
        /// The row goes to the current path and file, not to a file taken from the element. The
        /// reason reads parent type name, "/", tag name, ": ", then the rule's reason; a parent
        /// type "T" and tag "x" give "T/x: " followed by the reason. b.parent must be set.
        /// </summary>
        void rules_OnValidationErr(Drasazo.Finance.FpML.FpMLElementBase b,Drasazo.Finance.FpML.FpMLValidationEventArgs e)
        {
            AddResult(path, file, e.rule.ruleId, false, b.parent.GetTypeName() + 
                                                    "/" + b.tagName + ": " + e.reason);
        }

        /// <summary>
        /// The menu item checks itself on click (CheckOnClick), so its new Checked state is the
        /// wanted visibility.
        /// </summary>
        private void directoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showDirectory = directoryToolStripMenuItem.Checked;
            RefreshView();
        }
        private void includeSubDirToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Selecting a result row opens the file it refers to. Rows with no directory are ignored,
        /// and so are rows of the current file, which the grid selects by itself when it is shown:
        /// reading that file again would drop the edits made to it.
        /// </summary>
        private void dgResult_SelectionChanged(object sender, EventArgs e)
        {
            if (dgResult.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgResult.SelectedRows[0];
                // Cells 0 and 1 are the Directory and File columns. The local file hides the
                // field, which is why the comparison uses this.file.
                string dir = row.Cells[0].Value.ToString();
                string file = row.Cells[1].Value.ToString();

                if (dir.Length > 0 && Path.Combine(dir, file) != Path.Combine(path, this.file))
                    ViewFile(Path.Combine(dir, file));
            }
        }

        /// <summary>
        /// Fills the description pane for the selected node: the tag label, the schema description
        /// and a link whose data is an online description URL with the label as tagName. Label
        /// editing is switched off on element and attribute nodes and on for plain values. A root
        /// node matches no case and leaves all three empty.
        /// </summary>
        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string s = "";
            string label = "";
            string url = "";

            switch ((string)tv.SelectedNode.Tag)
            {
                case "element":
                    FpMLTreeNode elementNode = (FpMLTreeNode)tv.SelectedNode;
                    tv.LabelEdit = false;
                    s = schema.Description(elementNode.fpMLElement);
                    label = elementNode.fpMLElement.tagName;
                    url = "http://www.fernwood-analytics.example/FpML/description.aspx?tagName=" + label;
                    break;
                case "attribute":
                    FpMLAttributeTreeNode attributeNode = (FpMLAttributeTreeNode)tv.SelectedNode;
                    tv.LabelEdit = false;
                    s = schema.Description(attributeNode.fpMLAttribute);
                    label = attributeNode.fpMLAttribute.tagName;
                    url = "http://www.fernwood-analytics.example/FpML/description.aspx?tagName=" + label;
                    break;
                case "value":
                    // A value node's parent is the element or attribute node it belongs to; that
                    // parent's Tag picks the branch.
                    FpMLTreeNodeBase tnBase = (FpMLTreeNodeBase)tv.SelectedNode.Parent;
                    if (tnBase.Tag == "element")
                    {
                        FpMLTreeNode tn = (FpMLTreeNode)tnBase;
                        Drasazo.Finance.FpML.FpMLElementBase b = tn.fpMLElement;
                        // Enum and scheme values are described by their type or scheme name plus
                        // the value text, and the label shows tag/value. In these two branches
                        // LabelEdit keeps whatever state it had.
                        if (b.IsEnum())
                        {
                            s = schema.Description(((Drasazo.Finance.FpML.FpMLEnum)b).enumType.Name, tv.SelectedNode.Text);
                            label = tn.fpMLElement.tagName + "/" + tv.SelectedNode.Text;
                        }
                        else if (b.IsScheme())
                        {
                            Drasazo.Finance.FpML.FpMLSchemeElement sc =
                                (Drasazo.Finance.FpML.FpMLSchemeElement)b;
                            s = schema.Description(sc.scheme.shortName, tv.SelectedNode.Text);
                            label = tn.fpMLElement.tagName + "/" + tv.SelectedNode.Text;
                        }
                        else
                        {
                            tv.LabelEdit = true;
                            s = schema.Description(tn.fpMLElement);
                            label = tn.fpMLElement.tagName;
                        }

                        url = "http://www.fernwood-analytics.example/FpML/description.aspx?tagName=" + label;
                    }
                    else
                    {
                        FpMLAttributeTreeNode tn = (FpMLAttributeTreeNode)tnBase;
                        Drasazo.Finance.FpML.FpMLAttribute a = (Drasazo.Finance.FpML.FpMLAttribute)tn.fpMLBase;
                        if (a.IsScheme())
                        {
                            Drasazo.Finance.FpML.FpMLSchemeAttribute sa =
                                (Drasazo.Finance.FpML.FpMLSchemeAttribute)a;
                            s = schema.Description(sa.scheme.shortName, tv.SelectedNode.Text);
                            label = tn.fpMLBase.tagName + "/" + tv.SelectedNode.Text;
                        }
                        else
                        {
                            tv.LabelEdit = true;
                            tn = (FpMLAttributeTreeNode)tnBase;
                            s = schema.Description(tn.fpMLAttribute);
                            label = tn.fpMLAttribute.tagName;
                        }
                        url = "http://www.fernwood-analytics.example/FpML/description.aspx?tagName=" + label;
                    }

                    break;
            }

            lblTagName.Text = label;
            lblDescription.Text = s;
            
            linkDescription.Links.Clear();
            linkDescription.Text = label;
            linkDescription.Links.Add(0, label.Length,url);

            // Expands the node and shades it, then redraws so the "selected" anchor moves to it.
            e.Node.Expand();
            e.Node.BackColor = Color.Azure;

            RefreshView();
        }

        /// <summary>
        /// Re-parses the configured schema and scheme files without touching the open document.
        /// </summary>
        private void reloadSchemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadSchema();
        }

        private void menuTv_Opened(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the submenu for a choice, titled with the currently chosen element and listing
        /// every other alternative. The submenu's Tag is the choice and each item's Tag is the tree
        /// node; OnChoose reads both, and it strips the "Change to " prefix from the item text to
        /// get the element name.
        /// </summary>
        private ToolStripMenuItem GetChoiceMenu(FpMLTreeNode tn, Drasazo.Finance.FpML.FpMLChoice c)
        {
            ToolStripMenuItem miChoice = new ToolStripMenuItem(c.choice.tagName);
            miChoice.Tag = c;
            miChoice.DropDownItemClicked += new ToolStripItemClickedEventHandler(OnChoose);
            foreach (Drasazo.Finance.FpML.FpMLElementBase m in c.GetChildElements())
            {
                if (!c.choice.Equals(m))
                {
                    ToolStripMenuItem miNew;
                    // A nested choice becomes its own submenu through GetMenuItem instead of a
                    // plain item.
                    if (m.IsChoice())
                        miNew = GetMenuItem(tn, m);
                    else
                        miNew = new ToolStripMenuItem("Change to " + m.tagName);

                    miNew.Tag = tn;
                    miChoice.DropDownItems.Add(miNew);
                }
            }
            
            return miChoice;
        }


        /// <summary>
        /// The menu is built from the selected node, not from the node under the mouse. Every node
        /// gets Delete. A value whose object lists selectable values gets one "select" item per
        /// value. An attribute gets nothing more. Element and root nodes get value, expand and
        /// clear items plus an Add submenu.
        /// </summary>
        private void menuTv_Opening(object sender, CancelEventArgs e)
        {
            menuTv.Items.Clear();
            TreeNode tn = tv.SelectedNode;
            // The node is also stored in each item's Tag, and menuTv_ItemClicked reads it from
            // there.
            menuTv.Tag = tn;
            if (tn != null)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem("&Delete " + tn.Text);
                mi.Tag = tn;
                mi.Name = "delete";
                menuTv.Items.Add(mi);

                ToolStripMenuItem mi2;
                string s = (string)tn.Tag;
                switch (s)
                {
                    case "value":
                        // The value node's parent carries the object whose value list is offered.
                        Drasazo.Finance.FpML.FpMLBase b = ((FpMLTreeNodeBase)tn.Parent).fpMLBase;
                        if (b.IsValueSelectable())
                        {
                            menuTv.Items.Add("-");
                            foreach (string tsName in b.GetValueList())
                            {
                                mi2 = new ToolStripMenuItem(tsName);
                                mi2.Name = "select";
                                mi2.Tag = tn;
                                menuTv.Items.Add(mi2);
                            }
                        }
                        break;
                    case "attribute":
                        break;
                    default:
                        // The root node is an FpMLTreeNode too, so this cast holds for both the
                        // "element" and "root" tags.
                        Drasazo.Finance.FpML.FpMLElementBase elm = ((FpMLTreeNode)tn).fpMLElement;
                        if (elm.innerTextMaxLength > 0)
                        {
                            bool hasValue = false;
                            // Checks whether the element already has a value child, so that "Add
                            // value" is offered only when there is none.
                            foreach (TreeNode c in tn.Nodes)
                            {
                                if (c.Tag == "value") hasValue = true;
                            }
                            if (!hasValue)
                            {
                                mi2 = new ToolStripMenuItem("Add value");
                                menuTv.Items.Add(mi2);
                            }
                        }

                        if (tn.Nodes.Count > 0)
                        {
                            mi2 = new ToolStripMenuItem("Expand from here");
                            mi2.Name = "expand";
                            mi2.Tag = tn;
                            menuTv.Items.Add(mi2);
                        }

                        mi2 = new ToolStripMenuItem("Clear data of this node");
                        mi2.Name = "clear";
                        mi2.Tag = tn;
                        menuTv.Items.Add(mi2);

                        menuTv.Items.Add("-");

                        if (s == "root")
                        {
                            // For the root, the Add submenu is built from its inner document,
                            // whose children are what RefreshTree shows under the root.
                            Drasazo.Finance.FpML.FpMLDoc c = (Drasazo.Finance.FpML.FpMLDoc)elm;
                            mi2 = GetMenuItem(tn, c.document);
                        }
                        else
                        {
                            mi2 = GetMenuItem(tn, elm);
                        }
                        // Handles items sitting directly in this submenu; choice submenus inside
                        // it carry their own OnChoose handler.
                        mi2.DropDownItemClicked += new ToolStripItemClickedEventHandler(miAdd_DropDownItemClicked);
                        mi2.Tag = tn;
                        menuTv.Items.Add(mi2);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds an Add submenu for e, named after e's tag or, when that is empty, its parent's
        /// tag. A choice is delegated to GetChoiceMenu. A list offers "Add &lt;tag&gt;" for itself.
        /// Each child that is a choice gets a choice submenu, a list child gets submenus for its
        /// choice entries plus an Add item, and any other child is offered only while it has no
        /// data, that is, while it is absent from the tree.
        /// </summary>
        private ToolStripMenuItem GetMenuItem(TreeNode tn, Drasazo.Finance.FpML.FpMLElementBase e)
        {
            ToolStripMenuItem miCurr;
            string name;
            if (e.tagName.Length > 0)
                name = e.tagName;
            else
                name=e.parent.tagName;
            ToolStripMenuItem miCurrAll = new ToolStripMenuItem(name);
            if (e.IsChoice()) return GetChoiceMenu((FpMLTreeNode)tn, (Drasazo.Finance.FpML.FpMLChoice)e);
            if (e.IsList())
            {
                miCurr = new ToolStripMenuItem("Add " + e.tagName);
                // The Tag holds the schema object that miAdd_DropDownItemClicked will add.
                miCurr.Tag = e;
                miCurrAll.DropDownItems.Add(miCurr);
            }

            foreach (Drasazo.Finance.FpML.FpMLElementBase f in e.GetChildElements())
            {
                if (f.IsChoice())
                {
                    miCurr = GetChoiceMenu((FpMLTreeNode)tn, (Drasazo.Finance.FpML.FpMLChoice)f);
                    miCurrAll.DropDownItems.Add(miCurr);
                }
                else if (f.IsList())
                {
                    foreach (Drasazo.Finance.FpML.FpMLElementBase g in f.GetChildElements())
                    {
                        if (g.IsChoice())
                        {
                            miCurr = GetMenuItem(tn, g);
                            miCurrAll.DropDownItems.Add(miCurr);
                        }
                    }
                    miCurr = new ToolStripMenuItem("Add " + f.tagName);
                    miCurr.Tag = f;
                    miCurrAll.DropDownItems.Add(miCurr);
                }
                else
                {
                    if (!f.hasData)
                    {
                        miCurr = new ToolStripMenuItem("Add " + f.tagName);
                        miCurr.Tag = f;
                        miCurrAll.DropDownItems.Add(miCurr);
                    }
                }
            }

            return miCurrAll;
        }

        /// <summary>
        /// The sender's Tag is the tree node and the clicked item's Tag is the object to add. For
        /// an object with index 2 under a parent with one attribute, the node is inserted at
        /// position 3.
        /// </summary>
        void miAdd_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            FpMLTreeNode n = (FpMLTreeNode)((ToolStripMenuItem)sender).Tag;
            Drasazo.Finance.FpML.FpMLElementBase b = (Drasazo.Finance.FpML.FpMLElementBase)(e.ClickedItem.Tag);
            // The position is the element's index shifted by the parent's attribute count, so the
            // node lands after the attribute nodes that precede element nodes.
            int pos = b.index+n.fpMLElement.attributes.Count;
            // For a list, the clicked object is the list itself; a new entry is created, and that
            // entry is what gets added to the tree.
            if (b.IsList())
            {
                Drasazo.Finance.FpML.FpMLList l = (Drasazo.Finance.FpML.FpMLList)b;
                b = l.AddNewChild();
            }
            // The new object is filled with the strRequired placeholder and marked as having data,
            // because AddToTree skips objects without data.
            b.ClearData(config.strRequired);
            b.hasData = true;
            AddToTree(n, b,pos);
        }

        /// <summary>
        /// Switches a choice to the alternative named by the clicked item, then replaces the old
        /// choice's node in place. If no child node belongs to the choice, the new one is appended.
        /// </summary>
        private void OnChoose(object sender, ToolStripItemClickedEventArgs e)
        {
            FpMLTreeNode n = (FpMLTreeNode)e.ClickedItem.Tag;
            string label= e.ClickedItem.Text;
            Drasazo.Finance.FpML.FpMLChoice c=(Drasazo.Finance.FpML.FpMLChoice)((ToolStripMenuItem)sender).Tag;
            c.Choose(label.Replace("Change to ", ""));
            int pos = n.Nodes.Count;
            foreach (TreeNode m in n.Nodes)
            {
                if (m.Tag == "element")
                {
                    // The node belonging to this choice is found by the parentObject of its
                    // element; only the first match is removed.
                    Drasazo.Finance.FpML.FpMLElementBase b = ((FpMLTreeNode)m).fpMLElement.parentObject;
                    
                    if (c.Equals(b))
                    {
                        pos = m.Index;
                        n.Nodes.Remove(m);
                        break;
                    }
                }
            }
            // Reinserting at the saved index keeps the chosen element where the old one was among
            // its siblings.
            AddToTree(n, c.choice, pos).Expand();
            RefreshView();
        }

        /// <summary>
        /// Starts in the data folder; cancelling leaves the current document as it is.
        /// </summary>
        private void OpenFile()
        {
            dlgOpen.DefaultExt = "xml";
            dlgOpen.InitialDirectory = config.dataFolder;
            dlgOpen.Multiselect = false;
            DialogResult dr = dlgOpen.ShowDialog();

            if (dr == DialogResult.OK) ViewFile(dlgOpen.FileName);
        }

        /// <summary>
        /// After the dialog, file holds the full chosen path. Path.Combine returns a rooted second
        /// argument unchanged, so the save goes to that path whatever path holds.
        /// </summary>
        private void SaveFile(bool isOpenDlg)
        {
            if (CheckSave())
            {
                if (isOpenDlg)
                {
                    dlgSave.InitialDirectory = config.dataFolder;
                    dlgSave.FileName = file;
                    dlgSave.OverwritePrompt = true;
                    if (dlgSave.ShowDialog() != DialogResult.OK) return;
                    file = dlgSave.FileName;
                }
                // Both placeholder texts are handed to the library's SaveFile along with the
                // target path.
                string[] delStr = { config.strRequired, config.strEmpty };
                fdoc.SaveFile(Path.Combine(path, file), delStr);
            }
        }

        /// <summary>
        /// Yes saves; No and Cancel both return false, so neither one saves.
        /// </summary>
        private bool CheckSave()
        {
            // Before a document is opened or created the tree is empty and there is nothing to save.
            if (tv.Nodes.Count == 0) return false;
            if (HasRequired(tv.Nodes[0]))
            {
                DialogResult dr = MessageBox.Show("There is some required fields have no data, do you want to save it?",
                                    "FpML Editor",
                                    MessageBoxButtons.YesNoCancel);

                if (dr == DialogResult.Yes)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Searches depth first for nodes showing the strRequired placeholder. It does not stop at
        /// the first one, so each match is scrolled into view in turn and the last one stays
        /// visible.
        /// </summary>
        private bool HasRequired(TreeNode tn)
        {
            bool fnd = false;
            if (tn.Text == config.strRequired)
            {
                tn.EnsureVisible();
                fnd = true;
            }
            else
            {
                foreach (TreeNode c in tn.Nodes)
                {
                    if (HasRequired(c)) fnd = true;
                }
            }
            return fnd;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool doOpenDlg = false;
            // An empty or very short name forces the dialog; "a.xml" has 5 characters and saves in
            // place.
            if (txtFile.Text.Length < 4) //.xml == 4
            {
                doOpenDlg = true;
            }
            SaveFile(doOpenDlg);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile(true);
        }

        /// <summary>
        /// Label is null when the edit was cancelled. The edited node's parent must be an
        /// FpMLTreeNodeBase, because the new text is written into that object's innerText.
        /// </summary>
        private void tv_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                FpMLTreeNodeBase tb = (FpMLTreeNodeBase)e.Node.Parent;
                e.Node.Text = e.Label;
                tb.fpMLBase.innerText = e.Label;
                RefreshView();
            }
        }

        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Delete on a value blanks it in the node and in the document. On other nodes it clears
        /// the object's data and removes the node.
        /// </summary>
        private void menuTv_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string s = e.ClickedItem.Name;
            // Each item built in menuTv_Opening with a Name also carries the tree node in its Tag.
            TreeNode tn = (TreeNode)e.ClickedItem.Tag;
            if (s == "expand")
            {
                // Only the tree display changes, so the document needs no update.
                tn.ExpandAll();
                return;
            }
            else if (s == "delete")
            {
                if ((string)tn.Tag == "value")
                {
                    // The node shows the strEmpty placeholder while the data gets an empty string.
                    tn.Text = config.strEmpty;
                    ((FpMLTreeNodeBase)tn.Parent).fpMLBase.innerText = "";
                }
                else
                {
                    Drasazo.Finance.FpML.FpMLBase b = ((FpMLTreeNodeBase)tn).fpMLBase;
                    b.ClearData();
                    b.hasData = false;
                    tn.Remove();
                }
            }
            else if (s == "clear")
            {
                Drasazo.Finance.FpML.FpMLElementBase b = ((FpMLTreeNode)tn).fpMLElement;
                // Clearing resets the object to strRequired placeholders but keeps it present
                // (hasData), so it is rebuilt empty at the same index.
                b.ClearData(config.strRequired);
                b.hasData = true;
                int nIndex = tn.Index;
                FpMLTreeNode pNode = (FpMLTreeNode)tn.Parent;
                // The root has no parent: the tree is built again from the cleared document.
                if (pNode == null)
                {
                    RefreshTree(b);
                    RefreshView();
                    return;
                }
                tn.Remove();
                AddToTree(pNode, b, nIndex);
            }
            else if (s == "select")
            {
                tn.Text = e.ClickedItem.Text;
                ((FpMLTreeNodeBase)tn.Parent).fpMLBase.innerText = e.ClickedItem.Text;
                RefreshView();
            }
        }

        private void tv_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            RefreshView();
        }

        private void documentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showDocument = documentToolStripMenuItem.Checked;
            RefreshView();
        }



        /// <summary>
        /// Base for tree nodes that carry an FpML object; the node text starts as the object's tag
        /// name.
        /// </summary>
        public class FpMLTreeNodeBase : TreeNode
        {
            public Drasazo.Finance.FpML.FpMLBase fpMLBase;
            public FpMLTreeNodeBase(Drasazo.Finance.FpML.FpMLBase e)
                : base(e.tagName)
            {
                fpMLBase = e;
            }
        }
        /// <summary>
        /// Element node; fpMLElement and the inherited fpMLBase point to the same object, so code
        /// can use either the typed or the general reference.
        /// </summary>
        public class FpMLTreeNode : FpMLTreeNodeBase
        {
            public Drasazo.Finance.FpML.FpMLElementBase fpMLElement;
            
            public FpMLTreeNode(Drasazo.Finance.FpML.FpMLElementBase e)
                : base(e)
            {
                fpMLElement = e;
                fpMLBase = e;
            }

            public FpMLTreeNode AddElement(Drasazo.Finance.FpML.FpMLElementBase e)
            {
                // Inserts at position 0, in front of any existing children.
                return AddElement(e, 0);
            }

            /// <summary>
            /// Inserts at pos rather than appending, so new children can keep schema order among
            /// their siblings. A pos past the last node appends (Mono's Insert does not clamp it).
            /// </summary>
            public FpMLTreeNode AddElement(Drasazo.Finance.FpML.FpMLElementBase e,int pos)
            {
                FpMLTreeNode t = new FpMLTreeNode(e);
                // With 3 child nodes and pos 7, Math.Min gives 3 and the node goes last.
                Nodes.Insert(Math.Min(pos, Nodes.Count),t);
                return t;
            }
        }
        /// <summary>
        /// Attribute node; fpMLAttribute and fpMLBase point to the same attribute object.
        /// </summary>
        public class FpMLAttributeTreeNode : FpMLTreeNodeBase
        {
            public Drasazo.Finance.FpML.FpMLAttribute fpMLAttribute;
            public FpMLAttributeTreeNode(Drasazo.Finance.FpML.FpMLAttribute a)
                : base(a)
            {
                fpMLAttribute = a;
                fpMLBase = a;
            }
            
            public FpMLAttributeTreeNode AddAttribute(Drasazo.Finance.FpML.FpMLAttribute a)
            {
                FpMLAttributeTreeNode t = new FpMLAttributeTreeNode(a);
                Nodes.Add(t);
                return t;
            }
        }

        /// <summary>
        /// The ValuationDocument item makes an empty valuation document. Any other item makes a
        /// DataDocument holding one trade whose product choice is set to the clicked text, for
        /// example "swap". Every new object is filled with strRequired placeholders and marked as
        /// having data so that it shows in the tree, and the new product is the node RefreshTree
        /// expands.
        /// </summary>
        void NewProduct(object sender, ToolStripItemClickedEventArgs e)
        {
            Drasazo.Finance.FpML.FpMLElementBase d;
            if (e.ClickedItem.Text == "ValuationDocument")
            {
                fdoc.d=new Drasazo.Finance.FpML.FpMLDoc("ValuationDocument");
                fdoc.d.ClearData(config.strRequired);
                d = fdoc.d;
            }
            else
            {
                fdoc.d = new Drasazo.Finance.FpML.FpMLDoc("DataDocument");
                fdoc.d.ClearData(config.strRequired);
                Drasazo.Finance.FpML.DataDocument doc = (Drasazo.Finance.FpML.DataDocument)fdoc.d.document;
                Drasazo.Finance.FpML.Trade t = (Drasazo.Finance.FpML.Trade)doc.trades.AddNewChild();
                t.ClearData(config.strRequired);
                t.product.Choose(e.ClickedItem.Text);
                t.product.choice.ClearData(config.strRequired);
                t.product.choice.hasData = true;
                t.hasData = true;
                d = t.product.choice;
            }
            // A new document has no file yet, so Save asks for one.
            file = "";
            txtFile.Text = file;
            RefreshTree(d);
            RefreshView();
        }

        /// <summary>
        /// The clicked item's text is the message type, for example "TradeCreated"; the whole
        /// message starts as placeholders.
        /// </summary>
        void NewMessage(object sender, ToolStripItemClickedEventArgs e)
        {
            fdoc.d = new Drasazo.Finance.FpML.FpMLDoc(e.ClickedItem.Text);
            fdoc.d.ClearData(config.strRequired);
            file = "";
            txtFile.Text = file;
            RefreshTree(fdoc.d);
            RefreshView();
        }

        /// <summary>
        /// Same reset as NewMessage, but builds a document with no type name.
        /// </summary>
        private void blankDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fdoc.d = new Drasazo.Finance.FpML.FpMLDoc();
            fdoc.d.ClearData(config.strRequired);
            file = "";
            txtFile.Text = file;
            RefreshTree(fdoc.d);
            RefreshView();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void requestMessageToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            NewMessage(sender, e);
        }

        /// <summary>
        /// LinkData is the URL set in tv_AfterSelect; passing true to Navigate opens it in a new
        /// window rather than in the hidden browser.
        /// </summary>
        private void linkDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Uri u = new Uri((string)e.Link.LinkData);
            web.Navigate(u, true);
        }

        /// <summary>
        /// Turning the mode on also shows the directory and validation panes and checks their menu
        /// items; turning it off leaves the panes as they are.
        /// </summary>
        private void autoValidateFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isAutoValidate = autoValidateFilesToolStripMenuItem.Checked;
            if (isAutoValidate)
            {
                showDirectory = true;
                showValidation = true;
                directoryToolStripMenuItem.Checked = true;
                validationToolStripMenuItem.Checked = true;
                RefreshView();
            }
        }

        /// <summary>
        /// LoadConfig rereads the configuration afterwards and rebuilds the folder tree and the
        /// schema, whatever the dialog returned.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmOptions fopt = new FrmOptions();
            fopt.ShowDialog();
            LoadConfig();
        }

        /// <summary>
        /// The menu item checks itself on click, and RefreshView applies the new state to the
        /// result pane.
        /// </summary>
        private void validationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showValidation = validationToolStripMenuItem.Checked;
            RefreshView();
        }

        /// <summary>
        /// Hides or shows the tree panel; the tree keeps its nodes while hidden.
        /// </summary>
        private void treeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showTree = treeToolStripMenuItem.Checked;
            RefreshView();
        }

        /// <summary>
        /// Hides or shows the description panel below the document tabs.
        /// </summary>
        private void descriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showDescription = descriptionToolStripMenuItem.Checked;
            RefreshView();
        }

        /// <summary>
        /// Opens the product website in a new browser window.
        /// </summary>
        private void valnoRelWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            web.Navigate("http://www.fernwood-analytics.example", true);
        }

        /// <summary>
        /// Clears every table in the data set, which here is only the result table.
        /// </summary>
        private void clearValidationResultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dsResult.Clear();
        }

        /// <summary>
        /// Shows the result pane first so the rows are visible, then validates the document open in
        /// the editor.
        /// </summary>
        private void validateDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!showValidation)
            {
                showValidation = true;
                validationToolStripMenuItem.Checked = true;
                RefreshView();
            }
            ValidateCurrentDocument();
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }
        private void contentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file named in helpProvider1.HelpNamespace at its table of
            // contents.
            HelpNavigator h = HelpNavigator.TableOfContents;
            helpProvider1.SetHelpNavigator(this,h);
            Help.ShowHelp(this, helpProvider1.HelpNamespace,h);
        }
    }
}
