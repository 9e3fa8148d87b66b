/*
 * Runs a Windows Forms wizard, built on Syncfusion wizard pages, that backs up, restores, copies,
 * moves, deletes or renames data files. The first page picks an operation, stores a matching
 * Operation object in currentOperation, and re-points the shared page links so each flow runs
 * through its own selection pages into one validation page. Validation and execution run on thread
 * managers, and their completion events are queued back onto the UI thread with BeginInvoke. The
 * validation result decides which resolution pages are chained in before file verification and
 * execution. Page handlers read from and write to currentOperation, so pages must be reached in
 * wizard order after the operation page has created it. A command-line argument, when given,
 * starts the restore flow automatically with that archive.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Resources;
using Sage.Configuration;
using Sage.Data.File;
using Sage.UI.Help;

namespace Sage.Presentation.FileTools
{
	/// <summary>
	/// Holds one wizard whose pages are swapped in by WizardControl; the WizardPages array only
	/// lists the pages, and the order actually visited comes from each page's NextPage and
	/// PreviousPage links, several of which are rewritten at run time.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private GridLayout operationGridLayout;
		private GradientPanel wizardGradientPanel;
		private PictureBox wizardPictureBox;
		private System.Windows.Forms.Label wizardTitleLabel;
		private System.Windows.Forms.Label wizardDescLabel;
		private WizardControl wizardControl;
		private WizardContainer wizardContainer;
		private WizardControlPage operationPage;
		private RadioButton operationBackupRadio;
		private System.Windows.Forms.RadioButton operationRestoreRadio;
		private System.Windows.Forms.RadioButton operationCopyRadio;
		private System.Windows.Forms.RadioButton operationMoveRadio;
		private System.Windows.Forms.RadioButton operationDeleteRadio;
		private System.Windows.Forms.RadioButton operationRenameRadio;
		private WizardControlPage deletePage;
		private WizardControlPage validationPage;
		private WizardControlPage lockResolvePage;
		private WizardControlPage corruptResolvePage;
		private WizardControlPage overwriteResolvePage;
		private WizardControlPage spaceResolvePage;
		private WizardControlPage executionPage;
		private WizardControlPage journalPage;
		private WizardControlPage backupSelectPage;
		private SimpleSelection backupSelect;
		private WizardControlPage restoreSourcePage;
		private WizardControlPage restoreSelectPage;
		private WizardControlPage copyPage;
		private WizardControlPage movePage;
		private WizardControlPage renamePage;
		private NewArchive backupNewArchive;
		private WizardControlPage backupNewArchivePage;
		private WizardControlPage fileVerificationPage;
		private SimpleResolution fileVerification;
		private JournalView journalView;
		private Validation validation;
		private SimpleResolution lockResolve;
		private SimpleResolution corruptResolve;
		private SimpleResolution overwriteResolve;
		private Execution execution;
		private SelectArchive restoreSource;
		private RestoreSelection restoreSelect;
		private DestinationSelection copySelect;
		private DestinationSelection moveSelect;
		private SimpleSelection deleteSelect;
		private RenameSelection renameSelect;
		private FreeSpaceResolution spaceResolve;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel operationPanel;
		private System.Windows.Forms.Panel backupSelectPanel;
		private System.Windows.Forms.Panel copySelectPanel;
		private System.Windows.Forms.Panel moveSelectPanel;
		private System.Windows.Forms.Panel deleteSelectPanel;
		private System.Windows.Forms.Panel renameSelectPanel;
		private System.Windows.Forms.Panel restoreSourcePanel;
		private System.Windows.Forms.Panel backupNewArchivePanel;
		private System.Windows.Forms.Panel corruptResolvePanel;
		private System.Windows.Forms.Panel overwriteResolvePanel;
		private System.Windows.Forms.Panel lockResolvePanel;
		private System.Windows.Forms.Panel fileVerificationPanel;
		private System.Windows.Forms.Panel restoreSelectPanel;
		private System.Windows.Forms.Panel validationPanel;
		private System.Windows.Forms.Panel executionPanel;
		private System.Windows.Forms.Panel journalPanel;
		private System.Windows.Forms.Panel spacePanel;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Shows the compiled help topic named by the selected page's Tag; see DisplayPageHelp.
		/// </summary>
		private HelpProvider _helpProvider = new HelpProvider();
		/// <summary>
		/// Built in the constructor from the assembly's Strings resources and used for every
		/// message box text, so handlers rely on it being set before any page event fires.
		/// </summary>
		private ResourceManager resourceManager;
		/// <summary>
		/// Runs validation of currentOperation; replaced each time the validation page loads, and
		/// disposed and nulled when the user leaves that page.
		/// </summary>
		private ValidationThreadManager _validationManager;
		/// <summary>
		/// Runs the chosen operation; non-null while an execution is pending or running, which
		/// MainForm_Closing checks before letting the form close.
		/// </summary>
		private ExecuteThreadManager _executeManager;
		/// <summary>
		/// The operation being built by the current flow; created in operationPage_NextClick and
		/// cast to its concrete type by that flow's page handlers, so reaching a page with another
		/// operation type would throw InvalidCastException.
		/// </summary>
		private Operation currentOperation;
		/// <summary>
		/// Handler instances kept in fields so the same delegates hooked onto currentOperation when
		/// a page loads can be removed again when leaving it.
		/// </summary>
		private ConditionValidationHandler validationHandler;
		private EventHandler validateInvokeComplete;
		private EventHandler executeInvokeComplete;
		/// <summary>
		/// Archive path from the command line; consumed and set to null the first time the restore
		/// source page loads, so later restore runs start from the operation's own name.
		/// </summary>
		private string restoreArchiveName;

		public MainForm( string archiveName )
		{
			// Must run first: every Initialize*Page call below assigns validators to controls
			// created here.
			InitializeComponent();

			// setup custom validators
			InitializeBackupPages();
			InitializeRestorePages();
			InitializeCopyPage();
			InitializeMovePage();
			InitializeDeletePage();
			InitializeRenamePage();
			// The verification list gets an in-use validator; the selection pages above each get a
			// PartialDataFileValidator.
			InitializeFileVerificationPage();

			// create validation delegates
			this.validationHandler = new ConditionValidationHandler( this.validationPage_ConditionValidation );
			// The completion handlers only queue UI work with BeginInvoke, because these events
			// can be raised from the manager threads.
			this.validateInvokeComplete = new EventHandler( this.validationPage_InvokeComplete );
			this.executeInvokeComplete = new EventHandler( this.executionPage_InvokeComplete );

			// queue restore archive
			this.restoreArchiveName = archiveName;

			// resource manager for local error strings
			this.resourceManager =  new System.Resources.ResourceManager( "Sage.Presentation.FileTools.Strings", System.Reflection.Assembly.GetExecutingAssembly() );
		}

		#region Wizard Page Validation Setup

		// Wizard page file verification validator creation
		private void InitializeFileVerificationPage()
		{
			IValidator inUseValidator = new InUseValidator();

			// Assigned as the action validator of the verification list; the list itself is filled
			// from currentOperation.Files when that page loads.
			fileVerification.ActionValidator = inUseValidator;
		}

		// Backup wizard page custom validator creation
		private void InitializeBackupPages()
		{
			// One validator instance serves both backup pages: the item list and the archive
			// destination.
			IValidator partialValidator = new PartialDataFileValidator();

			backupSelect.AddItemValidator = partialValidator;
			backupNewArchive.DestinationValidator = partialValidator;
		}

		// Restore wizard page custom validator creation
		private void InitializeRestorePages()
		{
			// Shared by the archive chosen as restore source and by the restore destination.
			IValidator partialValidator = new PartialDataFileValidator();

			restoreSource.ArchiveValidator = partialValidator;
			restoreSelect.DestinationValidator = partialValidator;
		}

		// Copy wizard page custom validator creation
		private void InitializeCopyPage()
		{
			// Copy and move check both the added items and the destination with the same instance.
			IValidator partialValidator = new PartialDataFileValidator();

			copySelect.AddItemValidator = partialValidator;
			copySelect.DestinationValidator = partialValidator;
		}

		// Move wizard page custom validator creation
		private void InitializeMovePage()
		{
			IValidator partialValidator = new PartialDataFileValidator();

			moveSelect.AddItemValidator = partialValidator;
			moveSelect.DestinationValidator = partialValidator;
		}

		// Delete wizard page custom validator creation
		private void InitializeDeletePage()
		{
			// Delete has no destination, so only added items are checked.
			IValidator partialValidator = new PartialDataFileValidator();

			deleteSelect.AddItemValidator = partialValidator;
		}

		// Rename wizard page custom validator creation
		private void InitializeRenamePage()
		{
			IValidator partialValidator = new PartialDataFileValidator();

			// Only the source file is checked here; the new name is checked against the old one in
			// renamePage_ValidatePage.
			renameSelect.SourceValidator = partialValidator;
		}

		#endregion

		#region Standard Winform Snippets

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the components container only on an explicit Dispose; the finalizer path
			// skips it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.operationGridLayout = new Syncfusion.Windows.Forms.Tools.GridLayout(this.components);
			this.operationPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.operationPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.operationRenameRadio = new System.Windows.Forms.RadioButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.operationDeleteRadio = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.operationMoveRadio = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.operationCopyRadio = new System.Windows.Forms.RadioButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.operationRestoreRadio = new System.Windows.Forms.RadioButton();
			this.panel7 = new System.Windows.Forms.Panel();
			this.operationBackupRadio = new System.Windows.Forms.RadioButton();
			this.backupSelectPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.backupSelectPanel = new System.Windows.Forms.Panel();
			this.backupSelect = new Sage.Presentation.FileTools.SimpleSelection();
			this.backupNewArchivePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.backupNewArchivePanel = new System.Windows.Forms.Panel();
			this.backupNewArchive = new Sage.Presentation.FileTools.NewArchive();
			this.validationPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.validationPanel = new System.Windows.Forms.Panel();
			this.validation = new Sage.Presentation.FileTools.Validation();
			this.fileVerificationPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.fileVerificationPanel = new System.Windows.Forms.Panel();
			this.fileVerification = new Sage.Presentation.FileTools.SimpleResolution();
			this.lockResolvePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.lockResolvePanel = new System.Windows.Forms.Panel();
			this.lockResolve = new Sage.Presentation.FileTools.SimpleResolution();
			this.corruptResolvePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.corruptResolvePanel = new System.Windows.Forms.Panel();
			this.corruptResolve = new Sage.Presentation.FileTools.SimpleResolution();
			this.overwriteResolvePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.overwriteResolvePanel = new System.Windows.Forms.Panel();
			this.overwriteResolve = new Sage.Presentation.FileTools.SimpleResolution();
			this.spaceResolvePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.spacePanel = new System.Windows.Forms.Panel();
			this.spaceResolve = new Sage.Presentation.FileTools.FreeSpaceResolution();
			this.executionPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.executionPanel = new System.Windows.Forms.Panel();
			this.execution = new Sage.Presentation.FileTools.Execution();
			this.journalPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.journalPanel = new System.Windows.Forms.Panel();
			this.journalView = new Sage.Presentation.FileTools.JournalView();
			this.renamePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.renameSelectPanel = new System.Windows.Forms.Panel();
			this.renameSelect = new Sage.Presentation.FileTools.RenameSelection();
			this.deletePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.deleteSelectPanel = new System.Windows.Forms.Panel();
			this.deleteSelect = new Sage.Presentation.FileTools.SimpleSelection();
			this.restoreSourcePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.restoreSourcePanel = new System.Windows.Forms.Panel();
			this.restoreSource = new Sage.Presentation.FileTools.SelectArchive();
			this.restoreSelectPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.restoreSelectPanel = new System.Windows.Forms.Panel();
			this.restoreSelect = new Sage.Presentation.FileTools.RestoreSelection();
			this.copyPage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.copySelectPanel = new System.Windows.Forms.Panel();
			this.copySelect = new Sage.Presentation.FileTools.DestinationSelection();
			this.movePage = new Syncfusion.Windows.Forms.Tools.WizardControlPage(this.components);
			this.moveSelectPanel = new System.Windows.Forms.Panel();
			this.moveSelect = new Sage.Presentation.FileTools.DestinationSelection();
			this.wizardContainer = new Syncfusion.Windows.Forms.Tools.WizardContainer();
			this.wizardGradientPanel = new Syncfusion.Windows.Forms.Tools.GradientPanel();
			this.wizardTitleLabel = new System.Windows.Forms.Label();
			this.wizardDescLabel = new System.Windows.Forms.Label();
			this.wizardPictureBox = new System.Windows.Forms.PictureBox();
			this.wizardControl = new Syncfusion.Windows.Forms.Tools.WizardControl();
			((System.ComponentModel.ISupportInitialize)(this.operationGridLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.operationPage)).BeginInit();
			this.operationPage.SuspendLayout();
			this.operationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupSelectPage)).BeginInit();
			this.backupSelectPage.SuspendLayout();
			this.backupSelectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupNewArchivePage)).BeginInit();
			this.backupNewArchivePage.SuspendLayout();
			this.backupNewArchivePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.validationPage)).BeginInit();
			this.validationPage.SuspendLayout();
			this.validationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileVerificationPage)).BeginInit();
			this.fileVerificationPage.SuspendLayout();
			this.fileVerificationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lockResolvePage)).BeginInit();
			this.lockResolvePage.SuspendLayout();
			this.lockResolvePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.corruptResolvePage)).BeginInit();
			this.corruptResolvePage.SuspendLayout();
			this.corruptResolvePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.overwriteResolvePage)).BeginInit();
			this.overwriteResolvePage.SuspendLayout();
			this.overwriteResolvePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spaceResolvePage)).BeginInit();
			this.spaceResolvePage.SuspendLayout();
			this.spacePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.executionPage)).BeginInit();
			this.executionPage.SuspendLayout();
			this.executionPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.journalPage)).BeginInit();
			this.journalPage.SuspendLayout();
			this.journalPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.renamePage)).BeginInit();
			this.renamePage.SuspendLayout();
			this.renameSelectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.deletePage)).BeginInit();
			this.deletePage.SuspendLayout();
			this.deleteSelectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.restoreSourcePage)).BeginInit();
			this.restoreSourcePage.SuspendLayout();
			this.restoreSourcePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.restoreSelectPage)).BeginInit();
			this.restoreSelectPage.SuspendLayout();
			this.restoreSelectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.copyPage)).BeginInit();
			this.copyPage.SuspendLayout();
			this.copySelectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.movePage)).BeginInit();
			this.movePage.SuspendLayout();
			this.moveSelectPanel.SuspendLayout();
			this.wizardContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wizardGradientPanel)).BeginInit();
			this.wizardGradientPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wizardPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl.GridBagLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// operationGridLayout
			// 
			this.operationGridLayout.BottomMargin = 8;
			this.operationGridLayout.Columns = 1;
			this.operationGridLayout.ContainerControl = this.operationPage;
			this.operationGridLayout.Rows = 0;
			// 
			// operationPage
			// 
			this.operationPage.BackColor = System.Drawing.SystemColors.Control;
			this.operationPage.BackEnabled = false;
			this.operationPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.operationPage.BackVisible = false;
			this.operationPage.BorderColor = System.Drawing.Color.Black;
			this.operationPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.operationPage.Controls.Add(this.operationPanel);
			this.operationPage.Description = "Welcome to the File Tools Wizard. Select an operation. Click [Next] to continue.";
			this.operationPage.FinishEnabled = false;
			this.operationPage.FinishVisible = false;
			this.operationPage.FullPage = false;
			this.operationPage.LayoutName = "Card1";
			this.operationPage.Location = new System.Drawing.Point(0, 0);
			this.operationPage.Name = "operationPage";
			this.operationPage.NextPage = this.movePage;
			this.operationPage.PreviousPage = this.journalPage;
			this.operationPage.Size = new System.Drawing.Size(632, 335);
			this.operationPage.TabIndex = 0;
			this.operationPage.Tag = "File_Tools_Operations.htm";
			this.operationPage.Title = "Operation Selection";
			this.operationPage.NextClick += new EventHandler(this.operationPage_NextClick);
			this.operationPage.ValidatePage += new CancelEventHandler(this.operationPage_ValidatePage);
			this.operationPage.PageLoad += new EventHandler(this.operationPage_PageLoad);
			// 
			// operationPanel
			// 
			this.operationPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.operationPanel.Controls.Add(this.label1);
			this.operationPanel.Controls.Add(this.operationRenameRadio);
			this.operationPanel.Controls.Add(this.panel3);
			this.operationPanel.Controls.Add(this.operationDeleteRadio);
			this.operationPanel.Controls.Add(this.panel4);
			this.operationPanel.Controls.Add(this.operationMoveRadio);
			this.operationPanel.Controls.Add(this.panel5);
			this.operationPanel.Controls.Add(this.operationCopyRadio);
			this.operationPanel.Controls.Add(this.panel6);
			this.operationPanel.Controls.Add(this.operationRestoreRadio);
			this.operationPanel.Controls.Add(this.panel7);
			this.operationPanel.Controls.Add(this.operationBackupRadio);
			this.operationPanel.Location = new System.Drawing.Point(0, 0);
			this.operationGridLayout.SetMinimumSize(this.operationPanel, new System.Drawing.Size(632, 327));
			this.operationPanel.Name = "operationPanel";
			this.operationPanel.Padding = new System.Windows.Forms.Padding(7);
			this.operationGridLayout.SetParticipateInLayout(this.operationPanel, true);
			this.operationGridLayout.SetPreferredSize(this.operationPanel, new System.Drawing.Size(632, 327));
			this.operationPanel.Size = new System.Drawing.Size(632, 327);
			this.operationPanel.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 191);
			this.label1.MaximumSize = new System.Drawing.Size(600, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(597, 90);
			this.label1.TabIndex = 7;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// operationRenameRadio
			// 
			this.operationRenameRadio.Dock = System.Windows.Forms.DockStyle.Top;
			this.operationRenameRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.operationRenameRadio.Location = new System.Drawing.Point(7, 137);
			this.operationRenameRadio.Name = "operationRenameRadio";
			this.operationRenameRadio.Size = new System.Drawing.Size(618, 21);
			this.operationRenameRadio.TabIndex = 6;
			this.operationRenameRadio.Text = "R&ename -- use this operation to rename a data file.  Only one file at a time may" +
				" be renamed.";
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(7, 132);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(618, 5);
			this.panel3.TabIndex = 2;
			// 
			// operationDeleteRadio
			// 
			this.operationDeleteRadio.Dock = System.Windows.Forms.DockStyle.Top;
			this.operationDeleteRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.operationDeleteRadio.Location = new System.Drawing.Point(7, 111);
			this.operationDeleteRadio.Name = "operationDeleteRadio";
			this.operationDeleteRadio.Size = new System.Drawing.Size(618, 21);
			this.operationDeleteRadio.TabIndex = 5;
			this.operationDeleteRadio.Text = "&Delete -- use this operation to delete selected data files.";
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(7, 106);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(618, 5);
			this.panel4.TabIndex = 2;
			// 
			// operationMoveRadio
			// 
			this.operationMoveRadio.Dock = System.Windows.Forms.DockStyle.Top;
			this.operationMoveRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.operationMoveRadio.Location = new System.Drawing.Point(7, 85);
			this.operationMoveRadio.Name = "operationMoveRadio";
			this.operationMoveRadio.Size = new System.Drawing.Size(618, 21);
			this.operationMoveRadio.TabIndex = 4;
			this.operationMoveRadio.Text = "&Move -- use this operation to move selected data files.";
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(7, 80);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(618, 5);
			this.panel5.TabIndex = 2;
			// 
			// operationCopyRadio
			// 
			this.operationCopyRadio.Dock = System.Windows.Forms.DockStyle.Top;
			this.operationCopyRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.operationCopyRadio.Location = new System.Drawing.Point(7, 59);
			this.operationCopyRadio.Name = "operationCopyRadio";
			this.operationCopyRadio.Size = new System.Drawing.Size(618, 21);
			this.operationCopyRadio.TabIndex = 3;
			this.operationCopyRadio.Text = "&Copy -- use this operation to copy selected data files.";
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(7, 54);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(618, 5);
			this.panel6.TabIndex = 1;
			// 
			// operationRestoreRadio
			// 
			this.operationRestoreRadio.Dock = System.Windows.Forms.DockStyle.Top;
			this.operationRestoreRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.operationRestoreRadio.Location = new System.Drawing.Point(7, 33);
			this.operationRestoreRadio.Name = "operationRestoreRadio";
			this.operationRestoreRadio.Size = new System.Drawing.Size(618, 21);
			this.operationRestoreRadio.TabIndex = 2;
			this.operationRestoreRadio.Text = "&Restore -- use this operation to restore selected data files from backup.";
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(7, 28);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(618, 5);
			this.panel7.TabIndex = 1;
			// 
			// operationBackupRadio
			// 
			this.operationBackupRadio.Checked = true;
			this.operationBackupRadio.Dock = System.Windows.Forms.DockStyle.Top;
			this.operationBackupRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.operationBackupRadio.Location = new System.Drawing.Point(7, 7);
			this.operationBackupRadio.Name = "operationBackupRadio";
			this.operationBackupRadio.Size = new System.Drawing.Size(618, 21);
			this.operationBackupRadio.TabIndex = 1;
			this.operationBackupRadio.TabStop = true;
			this.operationBackupRadio.Text = "&Backup -- use this operation to back up selected data files.";
			// 
			// backupSelectPage
			// 
			this.backupSelectPage.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.backupSelectPage.BackColor = System.Drawing.SystemColors.Control;
			this.backupSelectPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.backupSelectPage.BorderColor = System.Drawing.Color.Black;
			this.backupSelectPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.backupSelectPage.Controls.Add(this.backupSelectPanel);
			this.backupSelectPage.Description = "Click [Add Folder] to back up a folder and all of its files and subfolders.\nClick" +
				" [Add Files] to back up individual files. Click [Next] to continue.";
			this.backupSelectPage.FinishEnabled = false;
			this.backupSelectPage.FinishVisible = false;
			this.backupSelectPage.FullPage = false;
			this.backupSelectPage.LayoutName = "Card2";
			this.backupSelectPage.Location = new System.Drawing.Point(0, 0);
			this.backupSelectPage.Name = "backupSelectPage";
			this.backupSelectPage.NextPage = this.backupNewArchivePage;
			this.backupSelectPage.PreviousPage = this.operationPage;
			this.backupSelectPage.Size = new System.Drawing.Size(632, 335);
			this.backupSelectPage.TabIndex = 1;
			this.backupSelectPage.Tag = "Back_Up_Files.htm";
			this.backupSelectPage.Title = "Backup Operation";
			this.backupSelectPage.BackClick += new EventHandler(this.backupSelectPage_BackClick);
			this.backupSelectPage.NextClick += new EventHandler(this.backupSelectPage_NextClick);
			this.backupSelectPage.ValidatePage += new CancelEventHandler(this.backupSelectPage_ValidatePage);
			this.backupSelectPage.PageLoad += new EventHandler(this.backupSelectPage_PageLoad);
			// 
			// backupSelectPanel
			// 
			this.backupSelectPanel.Controls.Add(this.backupSelect);
			this.backupSelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backupSelectPanel.Location = new System.Drawing.Point(0, 0);
			this.backupSelectPanel.Name = "backupSelectPanel";
			this.backupSelectPanel.Padding = new System.Windows.Forms.Padding(7);
			this.backupSelectPanel.Size = new System.Drawing.Size(632, 335);
			this.backupSelectPanel.TabIndex = 1;
			// 
			// backupSelect
			// 
			this.backupSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backupSelect.Location = new System.Drawing.Point(7, 7);
			this.backupSelect.Name = "backupSelect";
			this.backupSelect.Size = new System.Drawing.Size(618, 321);
			this.backupSelect.TabIndex = 0;
			// 
			// backupNewArchivePage
			// 
			this.backupNewArchivePage.BackColor = System.Drawing.SystemColors.Control;
			this.backupNewArchivePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.backupNewArchivePage.BorderColor = System.Drawing.Color.Black;
			this.backupNewArchivePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.backupNewArchivePage.Controls.Add(this.backupNewArchivePanel);
			this.backupNewArchivePage.Description = "In the Destination box, select the location for the backup file.\nIn the Archive " +
				"name box, enter a name for the backup file. Click [Next] to continue.";
			this.backupNewArchivePage.FinishEnabled = false;
			this.backupNewArchivePage.FinishVisible = false;
			this.backupNewArchivePage.FullPage = false;
			this.backupNewArchivePage.LayoutName = "Card3";
			this.backupNewArchivePage.Location = new System.Drawing.Point(0, 0);
			this.backupNewArchivePage.Name = "backupNewArchivePage";
			this.backupNewArchivePage.NextPage = this.validationPage;
			this.backupNewArchivePage.PreviousPage = this.backupSelectPage;
			this.backupNewArchivePage.Size = new System.Drawing.Size(632, 335);
			this.backupNewArchivePage.TabIndex = 2;
			this.backupNewArchivePage.Tag = "Back_Up_Files.htm";
			this.backupNewArchivePage.Title = "Backup Operation";
			this.backupNewArchivePage.BackClick += new EventHandler(this.backupNewArchivePage_BackClick);
			this.backupNewArchivePage.NextClick += new EventHandler(this.backupNewArchivePage_NextClick);
			this.backupNewArchivePage.ValidatePage += new CancelEventHandler(this.backupNewArchivePage_ValidatePage);
			this.backupNewArchivePage.PageLoad += new EventHandler(this.backupNewArchivePage_PageLoad);
			// 
			// backupNewArchivePanel
			// 
			this.backupNewArchivePanel.Controls.Add(this.backupNewArchive);
			this.backupNewArchivePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backupNewArchivePanel.Location = new System.Drawing.Point(0, 0);
			this.backupNewArchivePanel.Name = "backupNewArchivePanel";
			this.backupNewArchivePanel.Padding = new System.Windows.Forms.Padding(7);
			this.backupNewArchivePanel.Size = new System.Drawing.Size(632, 335);
			this.backupNewArchivePanel.TabIndex = 1;
			// 
			// backupNewArchive
			// 
			this.backupNewArchive.ArchiveComment = "";
			this.backupNewArchive.ArchiveName = "";
			this.backupNewArchive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backupNewArchive.Location = new System.Drawing.Point(7, 7);
			this.backupNewArchive.Name = "backupNewArchive";
			this.backupNewArchive.Size = new System.Drawing.Size(618, 321);
			this.backupNewArchive.TabIndex = 0;
			// 
			// validationPage
			// 
			this.validationPage.BackColor = System.Drawing.SystemColors.Control;
			this.validationPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.validationPage.BorderColor = System.Drawing.Color.Black;
			this.validationPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.validationPage.Controls.Add(this.validationPanel);
			this.validationPage.Description = "";
			this.validationPage.FinishEnabled = false;
			this.validationPage.FinishVisible = false;
			this.validationPage.FullPage = false;
			this.validationPage.LayoutName = "Card10";
			this.validationPage.Location = new System.Drawing.Point(0, 0);
			this.validationPage.Name = "validationPage";
			this.validationPage.NextPage = this.fileVerificationPage;
			this.validationPage.PreviousPage = this.movePage;
			this.validationPage.Size = new System.Drawing.Size(632, 335);
			this.validationPage.TabIndex = 9;
			this.validationPage.Tag = "Validation_Summary_window.htm";
			this.validationPage.Title = "Validation Summary";
			this.validationPage.BackClick += new System.EventHandler(this.validationPage_BackClick);
			this.validationPage.NextClick += new System.EventHandler(this.validationPage_NextClick);
			this.validationPage.PageLoad += new System.EventHandler(this.validationPage_PageLoad);
			// 
			// validationPanel
			// 
			this.validationPanel.Controls.Add(this.validation);
			this.validationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.validationPanel.Location = new System.Drawing.Point(0, 0);
			this.validationPanel.Name = "validationPanel";
			this.validationPanel.Padding = new System.Windows.Forms.Padding(7);
			this.validationPanel.Size = new System.Drawing.Size(632, 335);
			this.validationPanel.TabIndex = 1;
			// 
			// validation
			// 
			this.validation.CurrentOperation = null;
			this.validation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.validation.Location = new System.Drawing.Point(7, 7);
			this.validation.Name = "validation";
			this.validation.Size = new System.Drawing.Size(618, 321);
			this.validation.TabIndex = 0;
			// 
			// fileVerificationPage
			// 
			this.fileVerificationPage.BackColor = System.Drawing.SystemColors.Control;
			this.fileVerificationPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.fileVerificationPage.BorderColor = System.Drawing.Color.Black;
			this.fileVerificationPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fileVerificationPage.Controls.Add(this.fileVerificationPanel);
			this.fileVerificationPage.Description = resources.GetString("fileVerificationPage.Description");
			this.fileVerificationPage.FinishEnabled = false;
			this.fileVerificationPage.FinishVisible = false;
			this.fileVerificationPage.FullPage = false;
			this.fileVerificationPage.LayoutName = "Card15";
			this.fileVerificationPage.Location = new System.Drawing.Point(0, 0);
			this.fileVerificationPage.Name = "fileVerificationPage";
			this.fileVerificationPage.NextPage = this.lockResolvePage;
			this.fileVerificationPage.PreviousPage = this.validationPage;
			this.fileVerificationPage.Size = new System.Drawing.Size(632, 335);
			this.fileVerificationPage.TabIndex = 10;
			this.fileVerificationPage.Tag = "Verify_Files.htm";
			this.fileVerificationPage.Title = "Verify Files";
			this.fileVerificationPage.BackClick += new EventHandler(this.fileVerificationPage_BackClick);
			this.fileVerificationPage.NextClick += new EventHandler(this.fileVerificationPage_NextClick);
			this.fileVerificationPage.ValidatePage += new CancelEventHandler(this.fileVerificationPage_ValidatePage);
			this.fileVerificationPage.PageLoad += new EventHandler(this.fileVerificationPage_PageLoad);
			// 
			// fileVerificationPanel
			// 
			this.fileVerificationPanel.Controls.Add(this.fileVerification);
			this.fileVerificationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileVerificationPanel.Location = new System.Drawing.Point(0, 0);
			this.fileVerificationPanel.Name = "fileVerificationPanel";
			this.fileVerificationPanel.Padding = new System.Windows.Forms.Padding(7);
			this.fileVerificationPanel.Size = new System.Drawing.Size(632, 335);
			this.fileVerificationPanel.TabIndex = 1;
			// 
			// fileVerification
			// 
			this.fileVerification.ActionStateName = "Include";
			this.fileVerification.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fileVerification.Location = new System.Drawing.Point(7, 7);
			this.fileVerification.Name = "fileVerification";
			this.fileVerification.Size = new System.Drawing.Size(618, 321);
			this.fileVerification.SkipStateName = "Skip";
			this.fileVerification.TabIndex = 0;
			// 
			// lockResolvePage
			// 
			this.lockResolvePage.BackColor = System.Drawing.SystemColors.Control;
			this.lockResolvePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.lockResolvePage.BorderColor = System.Drawing.Color.Black;
			this.lockResolvePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lockResolvePage.Controls.Add(this.lockResolvePanel);
			this.lockResolvePage.Description = "These files are in use. To exclude files from this operation, select the files a" +
				"nd click [Skip].\nOnce the problem is resolved, click [Next] to continue. Click " +
				"[Help] for further assistance.";
			this.lockResolvePage.FinishEnabled = false;
			this.lockResolvePage.FinishVisible = false;
			this.lockResolvePage.FullPage = false;
			this.lockResolvePage.LayoutName = "Card14";
			this.lockResolvePage.Location = new System.Drawing.Point(0, 0);
			this.lockResolvePage.Name = "lockResolvePage";
			this.lockResolvePage.NextPage = this.corruptResolvePage;
			this.lockResolvePage.PreviousPage = this.fileVerificationPage;
			this.lockResolvePage.Size = new System.Drawing.Size(632, 335);
			this.lockResolvePage.TabIndex = 10;
			this.lockResolvePage.Tag = "Resolve_File_in_Use_window.htm";
			this.lockResolvePage.Title = "In Use Files Resolution";
			this.lockResolvePage.BackClick += new System.EventHandler(this.lockResolvePage_BackClick);
			this.lockResolvePage.NextClick += new System.EventHandler(this.lockResolvePage_NextClick);
			this.lockResolvePage.ValidatePage += new System.ComponentModel.CancelEventHandler(this.lockResolvePage_ValidatePage);
			this.lockResolvePage.PageLoad += new System.EventHandler(this.lockResolvePage_PageLoad);
			// 
			// lockResolvePanel
			// 
			this.lockResolvePanel.Controls.Add(this.lockResolve);
			this.lockResolvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lockResolvePanel.Location = new System.Drawing.Point(0, 0);
			this.lockResolvePanel.Name = "lockResolvePanel";
			this.lockResolvePanel.Padding = new System.Windows.Forms.Padding(7);
			this.lockResolvePanel.Size = new System.Drawing.Size(632, 335);
			this.lockResolvePanel.TabIndex = 1;
			// 
			// lockResolve
			// 
			this.lockResolve.ActionStateName = "Retry";
			this.lockResolve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lockResolve.Location = new System.Drawing.Point(7, 7);
			this.lockResolve.Name = "lockResolve";
			this.lockResolve.Size = new System.Drawing.Size(618, 321);
			this.lockResolve.SkipStateName = "Skip";
			this.lockResolve.TabIndex = 0;
			// 
			// corruptResolvePage
			// 
			this.corruptResolvePage.BackColor = System.Drawing.SystemColors.Control;
			this.corruptResolvePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.corruptResolvePage.BorderColor = System.Drawing.Color.Black;
			this.corruptResolvePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.corruptResolvePage.Controls.Add(this.corruptResolvePanel);
			this.corruptResolvePage.Description = "These data files are incomplete. Please click [Cancel] to exit File Tools.\nOnce y" +
				"ou have resolved the issue, use File Tools to complete the operation.";
			this.corruptResolvePage.FinishEnabled = false;
			this.corruptResolvePage.FinishVisible = false;
			this.corruptResolvePage.FullPage = false;
			this.corruptResolvePage.LayoutName = "Card11";
			this.corruptResolvePage.Location = new System.Drawing.Point(0, 0);
			this.corruptResolvePage.Name = "corruptResolvePage";
			this.corruptResolvePage.NextPage = this.overwriteResolvePage;
			this.corruptResolvePage.PreviousPage = this.lockResolvePage;
			this.corruptResolvePage.Size = new System.Drawing.Size(632, 335);
			this.corruptResolvePage.TabIndex = 11;
			this.corruptResolvePage.Tag = "IncompleteDataFileResolution.htm";
			this.corruptResolvePage.Title = "Incomplete Data File Resolution";
			this.corruptResolvePage.BackClick += new EventHandler(this.corruptResolvePage_BackClick);
			this.corruptResolvePage.NextClick += new EventHandler(this.corruptResolvePage_NextClick);
			this.corruptResolvePage.PageLoad += new EventHandler(this.corruptResolvePage_PageLoad);
			// 
			// corruptResolvePanel
			// 
			this.corruptResolvePanel.Controls.Add(this.corruptResolve);
			this.corruptResolvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.corruptResolvePanel.Location = new System.Drawing.Point(0, 0);
			this.corruptResolvePanel.Name = "corruptResolvePanel";
			this.corruptResolvePanel.Padding = new System.Windows.Forms.Padding(7);
			this.corruptResolvePanel.Size = new System.Drawing.Size(632, 335);
			this.corruptResolvePanel.TabIndex = 1;
			// 
			// corruptResolve
			// 
			this.corruptResolve.ActionStateName = "Include";
			this.corruptResolve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.corruptResolve.Location = new System.Drawing.Point(7, 7);
			this.corruptResolve.Name = "corruptResolve";
			this.corruptResolve.Size = new System.Drawing.Size(618, 321);
			this.corruptResolve.SkipStateName = "Skip";
			this.corruptResolve.TabIndex = 0;
			// 
			// overwriteResolvePage
			// 
			this.overwriteResolvePage.BackColor = System.Drawing.SystemColors.Control;
			this.overwriteResolvePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.overwriteResolvePage.BorderColor = System.Drawing.Color.Black;
			this.overwriteResolvePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.overwriteResolvePage.Controls.Add(this.overwriteResolvePanel);
			this.overwriteResolvePage.Description = resources.GetString("overwriteResolvePage.Description");
			this.overwriteResolvePage.FinishEnabled = false;
			this.overwriteResolvePage.FinishVisible = false;
			this.overwriteResolvePage.FullPage = false;
			this.overwriteResolvePage.LayoutName = "Card12";
			this.overwriteResolvePage.Location = new System.Drawing.Point(0, 0);
			this.overwriteResolvePage.Name = "overwriteResolvePage";
			this.overwriteResolvePage.NextPage = this.spaceResolvePage;
			this.overwriteResolvePage.PreviousPage = this.corruptResolvePage;
			this.overwriteResolvePage.Size = new System.Drawing.Size(632, 335);
			this.overwriteResolvePage.TabIndex = 12;
			this.overwriteResolvePage.Tag = "Overwrite_Resolution_window.htm";
			this.overwriteResolvePage.Title = "Overwrite Resolution";
			this.overwriteResolvePage.BackClick += new EventHandler(this.overwriteResolvePage_BackClick);
			this.overwriteResolvePage.NextClick += new EventHandler(this.overwriteResolvePage_NextClick);
			this.overwriteResolvePage.PageLoad += new EventHandler(this.overwriteResolvePage_PageLoad);
			// 
			// overwriteResolvePanel
			// 
			this.overwriteResolvePanel.Controls.Add(this.overwriteResolve);
			this.overwriteResolvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.overwriteResolvePanel.Location = new System.Drawing.Point(0, 0);
			this.overwriteResolvePanel.Name = "overwriteResolvePanel";
			this.overwriteResolvePanel.Padding = new System.Windows.Forms.Padding(7);
			this.overwriteResolvePanel.Size = new System.Drawing.Size(632, 335);
			this.overwriteResolvePanel.TabIndex = 1;
			// 
			// overwriteResolve
			// 
			this.overwriteResolve.ActionStateName = "Overwrite";
			this.overwriteResolve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.overwriteResolve.Location = new System.Drawing.Point(7, 7);
			this.overwriteResolve.Name = "overwriteResolve";
			this.overwriteResolve.Size = new System.Drawing.Size(618, 321);
			this.overwriteResolve.SkipStateName = "Skip";
			this.overwriteResolve.TabIndex = 0;
			// 
			// spaceResolvePage
			// 
			this.spaceResolvePage.BackColor = System.Drawing.SystemColors.Control;
			this.spaceResolvePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.spaceResolvePage.BorderColor = System.Drawing.Color.Black;
			this.spaceResolvePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.spaceResolvePage.Controls.Add(this.spacePanel);
			this.spaceResolvePage.Description = resources.GetString("spaceResolvePage.Description");
			this.spaceResolvePage.FinishEnabled = false;
			this.spaceResolvePage.FinishVisible = false;
			this.spaceResolvePage.FullPage = false;
			this.spaceResolvePage.LayoutName = "Card13";
			this.spaceResolvePage.Location = new System.Drawing.Point(0, 0);
			this.spaceResolvePage.Name = "spaceResolvePage";
			this.spaceResolvePage.NextPage = this.executionPage;
			this.spaceResolvePage.PreviousPage = this.overwriteResolvePage;
			this.spaceResolvePage.Size = new System.Drawing.Size(632, 335);
			this.spaceResolvePage.TabIndex = 13;
			this.spaceResolvePage.Tag = "Available_Space_Resolution_Window.htm";
			this.spaceResolvePage.Title = "Available Space Resolution";
			this.spaceResolvePage.BackClick += new EventHandler(this.spaceResolvePage_BackClick);
			this.spaceResolvePage.NextClick += new EventHandler(this.spaceResolvePage_NextClick);
			this.spaceResolvePage.ValidatePage += new CancelEventHandler(this.spaceResolvePage_ValidatePage);
			this.spaceResolvePage.PageLoad += new EventHandler(this.spaceResolvePage_PageLoad);
			// 
			// spacePanel
			// 
			this.spacePanel.Controls.Add(this.spaceResolve);
			this.spacePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spacePanel.Location = new System.Drawing.Point(0, 0);
			this.spacePanel.Name = "spacePanel";
			this.spacePanel.Padding = new System.Windows.Forms.Padding(7);
			this.spacePanel.Size = new System.Drawing.Size(632, 335);
			this.spacePanel.TabIndex = 1;
			// 
			// spaceResolve
			// 
			this.spaceResolve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spaceResolve.Location = new System.Drawing.Point(7, 7);
			this.spaceResolve.Name = "spaceResolve";
			this.spaceResolve.Size = new System.Drawing.Size(618, 321);
			this.spaceResolve.TabIndex = 0;
			// 
			// executionPage
			// 
			this.executionPage.BackColor = System.Drawing.SystemColors.Control;
			this.executionPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.executionPage.BorderColor = System.Drawing.Color.Black;
			this.executionPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.executionPage.Controls.Add(this.executionPanel);
			this.executionPage.Description = "";
			this.executionPage.FinishEnabled = false;
			this.executionPage.FinishVisible = false;
			this.executionPage.FullPage = false;
			this.executionPage.LayoutName = "Card16";
			this.executionPage.Location = new System.Drawing.Point(0, 0);
			this.executionPage.Name = "executionPage";
			this.executionPage.NextPage = this.journalPage;
			this.executionPage.PreviousPage = this.spaceResolvePage;
			this.executionPage.Size = new System.Drawing.Size(632, 335);
			this.executionPage.TabIndex = 14;
			this.executionPage.Tag = "Execution_Summary_Window.htm";
			this.executionPage.Title = "Execution Summary";
			this.executionPage.BackClick += new System.EventHandler(this.executionPage_BackClick);
			this.executionPage.NextClick += new System.EventHandler(this.executionPage_NextClick);
			this.executionPage.ValidatePage += new System.ComponentModel.CancelEventHandler(this.executionPage_ValidatePage);
			this.executionPage.PageLoad += new System.EventHandler(this.executionPage_PageLoad);
			// 
			// executionPanel
			// 
			this.executionPanel.Controls.Add(this.execution);
			this.executionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.executionPanel.Location = new System.Drawing.Point(0, 0);
			this.executionPanel.Name = "executionPanel";
			this.executionPanel.Padding = new System.Windows.Forms.Padding(7);
			this.executionPanel.Size = new System.Drawing.Size(632, 335);
			this.executionPanel.TabIndex = 1;
			// 
			// execution
			// 
			this.execution.CurrentOperation = null;
			this.execution.Dock = System.Windows.Forms.DockStyle.Fill;
			this.execution.Location = new System.Drawing.Point(7, 7);
			this.execution.Name = "execution";
			this.execution.Size = new System.Drawing.Size(618, 321);
			this.execution.Summary = "";
			this.execution.TabIndex = 0;
			// 
			// journalPage
			// 
			this.journalPage.BackColor = System.Drawing.SystemColors.Control;
			this.journalPage.BackEnabled = false;
			this.journalPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.journalPage.BackVisible = false;
			this.journalPage.BorderColor = System.Drawing.Color.Black;
			this.journalPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.journalPage.CancelEnabled = false;
			this.journalPage.CancelOverFinish = false;
			this.journalPage.CancelVisible = false;
			this.journalPage.Controls.Add(this.journalPanel);
			this.journalPage.Description = "";
			this.journalPage.FullPage = false;
			this.journalPage.LayoutName = "Card17";
			this.journalPage.Location = new System.Drawing.Point(0, 0);
			this.journalPage.Name = "journalPage";
			this.journalPage.NextEnabled = false;
			this.journalPage.NextPage = this.operationPage;
			this.journalPage.NextVisible = false;
			this.journalPage.PreviousPage = this.executionPage;
			this.journalPage.Size = new System.Drawing.Size(632, 335);
			this.journalPage.TabIndex = 15;
			this.journalPage.Tag = "About_the_Operation_Journal.htm";
			this.journalPage.Title = "Operation Journal";
			this.journalPage.PageLoad += new System.EventHandler(this.journalPage_PageLoad);
			// 
			// journalPanel
			// 
			this.journalPanel.Controls.Add(this.journalView);
			this.journalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.journalPanel.Location = new System.Drawing.Point(0, 0);
			this.journalPanel.Name = "journalPanel";
			this.journalPanel.Padding = new System.Windows.Forms.Padding(7);
			this.journalPanel.Size = new System.Drawing.Size(632, 335);
			this.journalPanel.TabIndex = 1;
			// 
			// journalView
			// 
			this.journalView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.journalView.Location = new System.Drawing.Point(7, 7);
			this.journalView.Name = "journalView";
			this.journalView.Size = new System.Drawing.Size(618, 321);
			this.journalView.TabIndex = 0;
			// 
			// renamePage
			// 
			this.renamePage.BackColor = System.Drawing.SystemColors.Control;
			this.renamePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.renamePage.BorderColor = System.Drawing.Color.Black;
			this.renamePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.renamePage.Controls.Add(this.renameSelectPanel);
			this.renamePage.Description = "In the File to rename box, enter or select the file to rename.\nIn the New file n" +
				"ame box, enter a new file name. Click [Next] to continue.";
			this.renamePage.FinishEnabled = false;
			this.renamePage.FinishVisible = false;
			this.renamePage.FullPage = false;
			this.renamePage.LayoutName = "Card9";
			this.renamePage.Location = new System.Drawing.Point(0, 0);
			this.renamePage.Name = "renamePage";
			this.renamePage.NextPage = this.validationPage;
			this.renamePage.PreviousPage = this.operationPage;
			this.renamePage.Size = new System.Drawing.Size(632, 335);
			this.renamePage.TabIndex = 8;
			this.renamePage.Tag = "Rename_Files.htm";
			this.renamePage.Title = "Rename Operation";
			this.renamePage.BackClick += new System.EventHandler(this.renamePage_BackClick);
			this.renamePage.NextClick += new System.EventHandler(this.renamePage_NextClick);
			this.renamePage.ValidatePage += new System.ComponentModel.CancelEventHandler(this.renamePage_ValidatePage);
			this.renamePage.PageLoad += new System.EventHandler(this.renamePage_PageLoad);
			// 
			// renameSelectPanel
			// 
			this.renameSelectPanel.Controls.Add(this.renameSelect);
			this.renameSelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.renameSelectPanel.Location = new System.Drawing.Point(0, 0);
			this.renameSelectPanel.Name = "renameSelectPanel";
			this.renameSelectPanel.Padding = new System.Windows.Forms.Padding(7);
			this.renameSelectPanel.Size = new System.Drawing.Size(632, 335);
			this.renameSelectPanel.TabIndex = 1;
			// 
			// renameSelect
			// 
			this.renameSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.renameSelect.Location = new System.Drawing.Point(7, 7);
			this.renameSelect.Name = "renameSelect";
			this.renameSelect.NewFileName = "";
			this.renameSelect.Size = new System.Drawing.Size(618, 321);
			this.renameSelect.SourceFile = "";
			this.renameSelect.TabIndex = 0;
			// 
			// deletePage
			// 
			this.deletePage.BackColor = System.Drawing.SystemColors.Control;
			this.deletePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.deletePage.BorderColor = System.Drawing.Color.Black;
			this.deletePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.deletePage.Controls.Add(this.deleteSelectPanel);
			this.deletePage.Description = "Click [Add Folder] to delete a folder and all of its files and subfolders.\nClick" +
				" [Add Files] to delete individual files. Click [Next] to continue.";
			this.deletePage.FinishEnabled = false;
			this.deletePage.FinishVisible = false;
			this.deletePage.FullPage = false;
			this.deletePage.LayoutName = "Card8";
			this.deletePage.Location = new System.Drawing.Point(0, 0);
			this.deletePage.Name = "deletePage";
			this.deletePage.NextPage = this.validationPage;
			this.deletePage.PreviousPage = this.operationPage;
			this.deletePage.Size = new System.Drawing.Size(632, 335);
			this.deletePage.TabIndex = 7;
			this.deletePage.Tag = "Delete_Files.htm";
			this.deletePage.Title = "Delete Operation";
			this.deletePage.BackClick += new EventHandler(this.deletePage_BackClick);
			this.deletePage.NextClick += new EventHandler(this.deletePage_NextClick);
			this.deletePage.ValidatePage += new CancelEventHandler(this.deletePage_ValidatePage);
			this.deletePage.PageLoad += new EventHandler(this.deletePage_PageLoad);
			// 
			// deleteSelectPanel
			// 
			this.deleteSelectPanel.Controls.Add(this.deleteSelect);
			this.deleteSelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.deleteSelectPanel.Location = new System.Drawing.Point(0, 0);
			this.deleteSelectPanel.Name = "deleteSelectPanel";
			this.deleteSelectPanel.Padding = new System.Windows.Forms.Padding(7);
			this.deleteSelectPanel.Size = new System.Drawing.Size(632, 335);
			this.deleteSelectPanel.TabIndex = 1;
			// 
			// deleteSelect
			// 
			this.deleteSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.deleteSelect.Location = new System.Drawing.Point(7, 7);
			this.deleteSelect.Name = "deleteSelect";
			this.deleteSelect.Size = new System.Drawing.Size(618, 321);
			this.deleteSelect.TabIndex = 0;
			// 
			// restoreSourcePage
			// 
			this.restoreSourcePage.BackColor = System.Drawing.SystemColors.Control;
			this.restoreSourcePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.restoreSourcePage.BorderColor = System.Drawing.Color.Black;
			this.restoreSourcePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.restoreSourcePage.Controls.Add(this.restoreSourcePanel);
			this.restoreSourcePage.Description = "In the Archive box, enter or select the archive file to restore.\nClick [Next] to" +
				" continue.";
			this.restoreSourcePage.FinishEnabled = false;
			this.restoreSourcePage.FinishVisible = false;
			this.restoreSourcePage.FullPage = false;
			this.restoreSourcePage.LayoutName = "Card4";
			this.restoreSourcePage.Location = new System.Drawing.Point(0, 0);
			this.restoreSourcePage.Name = "restoreSourcePage";
			this.restoreSourcePage.NextPage = this.restoreSelectPage;
			this.restoreSourcePage.PreviousPage = this.operationPage;
			this.restoreSourcePage.Size = new System.Drawing.Size(632, 335);
			this.restoreSourcePage.TabIndex = 3;
			this.restoreSourcePage.Tag = "Restore_Files.htm";
			this.restoreSourcePage.Title = "Restore Operation";
			this.restoreSourcePage.BackClick += new System.EventHandler(this.restoreSourcePage_BackClick);
			this.restoreSourcePage.NextClick += new System.EventHandler(this.restoreSourcePage_NextClick);
			this.restoreSourcePage.ValidatePage += new System.ComponentModel.CancelEventHandler(this.restoreSourcePage_ValidatePage);
			this.restoreSourcePage.PageLoad += new System.EventHandler(this.restoreSourcePage_PageLoad);
			// 
			// restoreSourcePanel
			// 
			this.restoreSourcePanel.Controls.Add(this.restoreSource);
			this.restoreSourcePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.restoreSourcePanel.Location = new System.Drawing.Point(0, 0);
			this.restoreSourcePanel.Name = "restoreSourcePanel";
			this.restoreSourcePanel.Padding = new System.Windows.Forms.Padding(7);
			this.restoreSourcePanel.Size = new System.Drawing.Size(632, 335);
			this.restoreSourcePanel.TabIndex = 1;
			// 
			// restoreSource
			// 
			this.restoreSource.ArchiveComment = "";
			this.restoreSource.ArchiveName = "";
			this.restoreSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.restoreSource.Location = new System.Drawing.Point(7, 7);
			this.restoreSource.Name = "restoreSource";
			this.restoreSource.Size = new System.Drawing.Size(618, 321);
			this.restoreSource.TabIndex = 0;
			// 
			// restoreSelectPage
			// 
			this.restoreSelectPage.BackColor = System.Drawing.SystemColors.Control;
			this.restoreSelectPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.restoreSelectPage.BorderColor = System.Drawing.Color.Black;
			this.restoreSelectPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.restoreSelectPage.Controls.Add(this.restoreSelectPanel);
			this.restoreSelectPage.Description = "Select and click [Skip] for any files that you do not want to restore in this ar" +
				"chive.\nIn the Destination box, select the location where the files will be res" +
				"tored. Click [Next] to continue.";
			this.restoreSelectPage.FinishEnabled = false;
			this.restoreSelectPage.FinishVisible = false;
			this.restoreSelectPage.FullPage = false;
			this.restoreSelectPage.LayoutName = "Card5";
			this.restoreSelectPage.Location = new System.Drawing.Point(0, 0);
			this.restoreSelectPage.Name = "restoreSelectPage";
			this.restoreSelectPage.NextPage = this.validationPage;
			this.restoreSelectPage.PreviousPage = this.restoreSourcePage;
			this.restoreSelectPage.Size = new System.Drawing.Size(632, 335);
			this.restoreSelectPage.TabIndex = 4;
			this.restoreSelectPage.Tag = "Restore_Files.htm";
			this.restoreSelectPage.Title = "Restore Operation";
			this.restoreSelectPage.BackClick += new System.EventHandler(this.restoreSelectPage_BackClick);
			this.restoreSelectPage.NextClick += new System.EventHandler(this.restoreSelectPage_NextClick);
			this.restoreSelectPage.ValidatePage += new System.ComponentModel.CancelEventHandler(this.restoreSelectPage_ValidatePage);
			this.restoreSelectPage.PageLoad += new System.EventHandler(this.restoreSelectPage_PageLoad);
			// 
			// restoreSelectPanel
			// 
			this.restoreSelectPanel.Controls.Add(this.restoreSelect);
			this.restoreSelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.restoreSelectPanel.Location = new System.Drawing.Point(0, 0);
			this.restoreSelectPanel.Name = "restoreSelectPanel";
			this.restoreSelectPanel.Padding = new System.Windows.Forms.Padding(7);
			this.restoreSelectPanel.Size = new System.Drawing.Size(632, 335);
			this.restoreSelectPanel.TabIndex = 1;
			// 
			// restoreSelect
			// 
			this.restoreSelect.Destination = "";
			this.restoreSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.restoreSelect.Files = null;
			this.restoreSelect.Location = new System.Drawing.Point(7, 7);
			this.restoreSelect.Name = "restoreSelect";
			this.restoreSelect.Size = new System.Drawing.Size(618, 321);
			this.restoreSelect.TabIndex = 0;
			// 
			// copyPage
			// 
			this.copyPage.BackColor = System.Drawing.SystemColors.Control;
			this.copyPage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.copyPage.BorderColor = System.Drawing.Color.Black;
			this.copyPage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.copyPage.Controls.Add(this.copySelectPanel);
			this.copyPage.Description = resources.GetString("copyPage.Description");
			this.copyPage.FinishEnabled = false;
			this.copyPage.FinishVisible = false;
			this.copyPage.FullPage = false;
			this.copyPage.LayoutName = "Card6";
			this.copyPage.Location = new System.Drawing.Point(0, 0);
			this.copyPage.Name = "copyPage";
			this.copyPage.NextPage = this.validationPage;
			this.copyPage.PreviousPage = this.operationPage;
			this.copyPage.Size = new System.Drawing.Size(632, 335);
			this.copyPage.TabIndex = 5;
			this.copyPage.Tag = "Copy_Files.htm";
			this.copyPage.Title = "Copy Operation";
			this.copyPage.BackClick += new System.EventHandler(this.copyPage_BackClick);
			this.copyPage.NextClick += new System.EventHandler(this.copyPage_NextClick);
			this.copyPage.ValidatePage += new System.ComponentModel.CancelEventHandler(this.copyPage_ValidatePage);
			this.copyPage.PageLoad += new System.EventHandler(this.copyPage_PageLoad);
			// 
			// copySelectPanel
			// 
			this.copySelectPanel.Controls.Add(this.copySelect);
			this.copySelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.copySelectPanel.Location = new System.Drawing.Point(0, 0);
			this.copySelectPanel.Name = "copySelectPanel";
			this.copySelectPanel.Padding = new System.Windows.Forms.Padding(7);
			this.copySelectPanel.Size = new System.Drawing.Size(632, 335);
			this.copySelectPanel.TabIndex = 1;
			// 
			// copySelect
			// 
			this.copySelect.DestAutoCompleteCategoryName = "CopySelect";
			this.copySelect.Destination = "";
			this.copySelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.copySelect.Location = new System.Drawing.Point(7, 7);
			this.copySelect.Name = "copySelect";
			this.copySelect.Size = new System.Drawing.Size(618, 321);
			this.copySelect.TabIndex = 0;
			// 
			// movePage
			// 
			this.movePage.BackColor = System.Drawing.SystemColors.Control;
			this.movePage.BackgroundColor = new Syncfusion.Drawing.BrushInfo();
			this.movePage.BorderColor = System.Drawing.Color.Black;
			this.movePage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.movePage.Controls.Add(this.moveSelectPanel);
			this.movePage.Description = resources.GetString("movePage.Description");
			this.movePage.FinishEnabled = false;
			this.movePage.FinishVisible = false;
			this.movePage.FullPage = false;
			this.movePage.LayoutName = "Card7";
			this.movePage.Location = new System.Drawing.Point(0, 0);
			this.movePage.Name = "movePage";
			this.movePage.NextPage = this.validationPage;
			this.movePage.PreviousPage = this.operationPage;
			this.movePage.Size = new System.Drawing.Size(632, 335);
			this.movePage.TabIndex = 6;
			this.movePage.Tag = "Move_Files.htm";
			this.movePage.Title = "Move Operation";
			this.movePage.BackClick += new System.EventHandler(this.movePage_BackClick);
			this.movePage.NextClick += new System.EventHandler(this.movePage_NextClick);
			this.movePage.ValidatePage += new System.ComponentModel.CancelEventHandler(this.movePage_ValidatePage);
			this.movePage.PageLoad += new System.EventHandler(this.movePage_PageLoad);
			// 
			// moveSelectPanel
			// 
			this.moveSelectPanel.Controls.Add(this.moveSelect);
			this.moveSelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.moveSelectPanel.Location = new System.Drawing.Point(0, 0);
			this.moveSelectPanel.Name = "moveSelectPanel";
			this.moveSelectPanel.Padding = new System.Windows.Forms.Padding(7);
			this.moveSelectPanel.Size = new System.Drawing.Size(632, 335);
			this.moveSelectPanel.TabIndex = 1;
			// 
			// moveSelect
			// 
			this.moveSelect.DestAutoCompleteCategoryName = "MoveSelect";
			this.moveSelect.Destination = "";
			this.moveSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.moveSelect.Location = new System.Drawing.Point(7, 7);
			this.moveSelect.Name = "moveSelect";
			this.moveSelect.Size = new System.Drawing.Size(618, 321);
			this.moveSelect.TabIndex = 0;
			// 
			// wizardContainer
			// 
			this.wizardContainer.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.wizardContainer.Controls.Add(this.operationPage);
			this.wizardContainer.Controls.Add(this.backupSelectPage);
			this.wizardContainer.Controls.Add(this.backupNewArchivePage);
			this.wizardContainer.Controls.Add(this.restoreSourcePage);
			this.wizardContainer.Controls.Add(this.restoreSelectPage);
			this.wizardContainer.Controls.Add(this.copyPage);
			this.wizardContainer.Controls.Add(this.movePage);
			this.wizardContainer.Controls.Add(this.deletePage);
			this.wizardContainer.Controls.Add(this.renamePage);
			this.wizardContainer.Controls.Add(this.validationPage);
			this.wizardContainer.Controls.Add(this.corruptResolvePage);
			this.wizardContainer.Controls.Add(this.overwriteResolvePage);
			this.wizardContainer.Controls.Add(this.spaceResolvePage);
			this.wizardContainer.Controls.Add(this.lockResolvePage);
			this.wizardContainer.Controls.Add(this.fileVerificationPage);
			this.wizardContainer.Controls.Add(this.executionPage);
			this.wizardContainer.Controls.Add(this.journalPage);
			this.wizardContainer.Location = new System.Drawing.Point(0, 70);
			this.wizardContainer.Name = "wizardContainer";
			this.wizardContainer.Size = new System.Drawing.Size(632, 335);
			this.wizardContainer.TabIndex = 1;
			// 
			// wizardGradientPanel
			// 
			this.wizardGradientPanel.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.InactiveCaption);
			this.wizardGradientPanel.BorderColor = System.Drawing.Color.Black;
			this.wizardGradientPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.wizardGradientPanel.Controls.Add(this.wizardTitleLabel);
			this.wizardGradientPanel.Controls.Add(this.wizardDescLabel);
			this.wizardGradientPanel.Controls.Add(this.wizardPictureBox);
			this.wizardGradientPanel.Location = new System.Drawing.Point(0, 0);
			this.wizardGradientPanel.Name = "wizardGradientPanel";
			this.wizardGradientPanel.Size = new System.Drawing.Size(632, 70);
			this.wizardGradientPanel.TabIndex = 11;
			this.wizardGradientPanel.Resize += new System.EventHandler(this.wizardGradientPanel_Resize);
			// 
			// wizardTitleLabel
			// 
			this.wizardTitleLabel.BackColor = System.Drawing.Color.Transparent;
			this.wizardTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.wizardTitleLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.wizardTitleLabel.Location = new System.Drawing.Point(12, 8);
			this.wizardTitleLabel.Name = "wizardTitleLabel";
			this.wizardTitleLabel.Size = new System.Drawing.Size(112, 15);
			this.wizardTitleLabel.TabIndex = 1;
			this.wizardTitleLabel.Text = "Operation Selection";
			this.wizardTitleLabel.UseMnemonic = false;
			// 
			// wizardDescLabel
			// 
			this.wizardDescLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.wizardDescLabel.BackColor = System.Drawing.Color.Transparent;
			this.wizardDescLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.wizardDescLabel.Location = new System.Drawing.Point(24, 28);
			this.wizardDescLabel.Name = "wizardDescLabel";
			this.wizardDescLabel.Size = new System.Drawing.Size(383, 13);
			this.wizardDescLabel.TabIndex = 2;
			this.wizardDescLabel.Text = "Welcome to the File Tools Wizard. Select an operation. Click [Next] to continue.";
			this.wizardDescLabel.UseMnemonic = false;
			this.wizardDescLabel.TextChanged += new System.EventHandler(this.wizardDescLabel_TextChanged);
			// 
			// wizardPictureBox
			// 
			this.wizardPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.wizardPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("wizardPictureBox.Image")));
			this.wizardPictureBox.Location = new System.Drawing.Point(568, 8);
			this.wizardPictureBox.Name = "wizardPictureBox";
			this.wizardPictureBox.Size = new System.Drawing.Size(48, 48);
			this.wizardPictureBox.TabIndex = 0;
			this.wizardPictureBox.TabStop = false;
			// 
			// wizardControl
			// 
			this.wizardControl.BackButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardControl.BackButton.Enabled = false;
			this.wizardControl.BackButton.Location = new System.Drawing.Point(322, 418);
			this.wizardControl.BackButton.Name = "backButton";
			this.wizardControl.BackButton.Text = "< &Back";
			this.wizardControl.BackButton.Visible = false;
			this.wizardControl.BackButtonCausesValidation = false;
			this.wizardControl.BackColor = System.Drawing.SystemColors.Control;
			this.wizardControl.Banner = null;
			this.wizardControl.BannerPanel = this.wizardGradientPanel;
			this.wizardControl.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardControl.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.wizardControl.CancelButton.Location = new System.Drawing.Point(397, 418);
			this.wizardControl.CancelButton.Name = "cancelButton";
			this.wizardControl.CancelButton.Text = "Cancel";
			this.wizardControl.CancelButton.Click += new EventHandler(this.wizardControl_CancelButton_Click);
			this.wizardControl.Controls.Add(this.wizardContainer);
			this.wizardControl.Controls.Add(this.wizardGradientPanel);
			this.wizardControl.Description = this.wizardDescLabel;
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.FinishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardControl.FinishButton.Enabled = false;
			this.wizardControl.FinishButton.Location = new System.Drawing.Point(472, 418);
			this.wizardControl.FinishButton.Name = "finishButton";
			this.wizardControl.FinishButton.Text = "&Finish";
			this.wizardControl.FinishButton.Visible = false;
			this.wizardControl.FinishButton.Click += new EventHandler(this.wizardControl_FinishButton_Click);
			this.wizardControl.GridBagLayout.ContainerControl = this.wizardControl;
			this.wizardControl.HelpButton.Location = new System.Drawing.Point(552, 418);
			this.wizardControl.HelpButton.Name = "helpButton";
			this.wizardControl.HelpButton.Text = "&Help";
			this.wizardControl.Location = new System.Drawing.Point(0, 0);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.NextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.wizardControl.NextButton.Location = new System.Drawing.Point(472, 418);
			this.wizardControl.NextButton.Name = "nextButton";
			this.wizardControl.NextButton.Text = "&Next >";
			this.wizardControl.SelectedWizardPage = this.operationPage;
			this.wizardControl.Size = new System.Drawing.Size(632, 446);
			this.wizardControl.TabIndex = 0;
			this.wizardControl.Title = this.wizardTitleLabel;
			this.wizardControl.WizardPageContainer = this.wizardContainer;
			this.wizardControl.WizardPages = new Syncfusion.Windows.Forms.Tools.WizardControlPage[] {
        this.operationPage,
        this.backupSelectPage,
        this.backupNewArchivePage,
        this.restoreSourcePage,
        this.restoreSelectPage,
        this.copyPage,
        this.movePage,
        this.deletePage,
        this.renamePage,
        this.validationPage,
        this.corruptResolvePage,
        this.overwriteResolvePage,
        this.spaceResolvePage,
        this.lockResolvePage,
        this.fileVerificationPage,
        this.executionPage,
        this.journalPage};
			this.wizardControl.Help += new System.EventHandler(this.wizardControl_Help);
			this.wizardControl.Next += new System.EventHandler(this.wizardControl_Next);
			this.wizardControl.Back += new System.EventHandler(this.wizardControl_Back);
			this.wizardControl.Load += new System.EventHandler(this.wizardControl_Load);
			this.wizardControl.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.wizardControl_HelpRequested);
			// 
			// MainForm
			// 
			this.AcceptButton = this.wizardControl.NextButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.wizardControl.CancelButton;
			this.ClientSize = new System.Drawing.Size(632, 446);
			this.Controls.Add(this.wizardControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1024, 768);
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sage Solvinor Office File Tools";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.operationGridLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.operationPage)).EndInit();
			this.operationPage.ResumeLayout(false);
			this.operationPanel.ResumeLayout(false);
			this.operationPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupSelectPage)).EndInit();
			this.backupSelectPage.ResumeLayout(false);
			this.backupSelectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.backupNewArchivePage)).EndInit();
			this.backupNewArchivePage.ResumeLayout(false);
			this.backupNewArchivePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.validationPage)).EndInit();
			this.validationPage.ResumeLayout(false);
			this.validationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileVerificationPage)).EndInit();
			this.fileVerificationPage.ResumeLayout(false);
			this.fileVerificationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lockResolvePage)).EndInit();
			this.lockResolvePage.ResumeLayout(false);
			this.lockResolvePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.corruptResolvePage)).EndInit();
			this.corruptResolvePage.ResumeLayout(false);
			this.corruptResolvePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.overwriteResolvePage)).EndInit();
			this.overwriteResolvePage.ResumeLayout(false);
			this.overwriteResolvePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spaceResolvePage)).EndInit();
			this.spaceResolvePage.ResumeLayout(false);
			this.spacePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.executionPage)).EndInit();
			this.executionPage.ResumeLayout(false);
			this.executionPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.journalPage)).EndInit();
			this.journalPage.ResumeLayout(false);
			this.journalPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.renamePage)).EndInit();
			this.renamePage.ResumeLayout(false);
			this.renameSelectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.deletePage)).EndInit();
			this.deletePage.ResumeLayout(false);
			this.deleteSelectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.restoreSourcePage)).EndInit();
			this.restoreSourcePage.ResumeLayout(false);
			this.restoreSourcePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.restoreSelectPage)).EndInit();
			this.restoreSelectPage.ResumeLayout(false);
			this.restoreSelectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.copyPage)).EndInit();
			this.copyPage.ResumeLayout(false);
			this.copySelectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.movePage)).EndInit();
			this.movePage.ResumeLayout(false);
			this.moveSelectPanel.ResumeLayout(false);
			this.wizardContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wizardGradientPanel)).EndInit();
			this.wizardGradientPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wizardPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl.GridBagLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        #endregion // Standard Winform Snippets

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main( string[] args )
		{
			// Windows Forms needs the single-threaded apartment that STAThread gives this entry
			// thread.
			DoMain(args);
		}

		private static void DoMain( string[] args )
		{
			// Only the first argument is used, as the archive to restore; with none, the wizard
			// opens on the operation page as usual.
			string archiveName = ( args.Length > 0 ) ? args[0] : null;
			// Blocks until the form closes, which goes through MainForm_Closing.
			Application.Run( new MainForm( archiveName ) );
		}

		#region Wizard Event Handlers

		// Resize the wizard header components
		private void wizardGradientPanel_Resize( object sender, System.EventArgs e )
		{
			// Both header labels are transparent over the gradient, so they are repainted whenever
			// the banner panel changes size.
			wizardTitleLabel.Invalidate();
			wizardDescLabel.Invalidate();
		}

		// The wizard controller when the form loads
		private void wizardControl_Load( object sender, System.EventArgs e )
		{
			// Names the UI thread, which tells it apart from the validation and execution threads
			// when debugging.
			System.Threading.Thread.CurrentThread.Name = "MainForm UI";

			// launch restore operation
			if ( restoreArchiveName != null )
			{
				// Clicking Next programmatically goes through the same Next handling as a user
				// click, creating the ExtractOp before the restore source page loads and consumes
				// restoreArchiveName.
				operationRestoreRadio.Checked = true;
				wizardControl.NextButton.PerformClick();
			}
		}

		// Page help event when F1 is pressed
		private void wizardControl_HelpRequested( object sender, HelpEventArgs e )
		{
			DisplayPageHelp();
		}

		// Page help event when Help button is pressed
		private void wizardControl_Help(object sender, EventArgs e)
		{
			DisplayPageHelp();
		}

		private void DisplayPageHelp()
		{
			// Find the file tool help
			string helpFile = Paths.ResolveUrl("tsPath://Help/lanvario.chm");
            // Help is shown only when the path resolves and the file exists; otherwise the request
            // is silently ignored.
            if (helpFile != null && System.IO.File.Exists(helpFile))
            {
                // Get the current wizard page
                string helpTopic = wizardControl.SelectedPage.Tag as string;

                // if there is no tag, use the first page
                if (helpTopic == null)
                {
                    // Pages without a string Tag fall back to the operation page's topic.
                    helpTopic = operationPage.Tag as string;
                }
                // Each page's Tag holds the topic name set in InitializeComponent; the two backup
                // pages share one topic, as do the two restore pages.
                _helpProvider.ShowHelpPage(this, helpFile, helpTopic);
            }
		}

		// The page navigation button
		private void wizardControl_Back(object sender, System.EventArgs e)
		{
			// Moves focus to the first selectable control inside the selected page: forward from
			// the page itself, descending into nested children, ignoring TabStop and without
			// wrapping. The Next handler makes the identical call.
			wizardControl.SelectedPage.SelectNextControl(
				wizardControl.SelectedPage,
				true /*forward*/,
				false /*tabStopOnly*/,
				true /*nested*/,
				false /*wrap*/
				);
		}

		// The page navigation button
		private void wizardControl_Next(object sender, System.EventArgs e)
		{
			wizardControl.SelectedPage.SelectNextControl(
				wizardControl.SelectedPage,
				true /*forward*/,
				false /*tabStopOnly*/,
				true /*nested*/,
				false /*wrap*/
				);
		}

		// The Cancel button
		private void wizardControl_CancelButton_Click(object sender, System.EventArgs e)
		{
			// Close goes through MainForm_Closing, which refuses while an execution thread is
			// still running.
			Close();
		}

		// The Finish button
		private void wizardControl_FinishButton_Click(object sender, System.EventArgs e)
		{
			// Finish closes the same way as Cancel.
			Close();
		}

		#endregion // Wizard Event Handlers

		#region Page Event Handlers

		private void SetWizardError( string error )
		{
			// Appends the resource note after a blank line, so an error "Bad path" becomes "Bad
			// path", two newlines, then the note text.
			error = string.Format( "{0}\n\n{1}", error, this.resourceManager.GetString( "ERROR_ICON_NOTE" ) );
			MessageBox.Show( error, this.resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
		}

		// Reset to a known state for this page
		private void operationPage_PageLoad(object sender, System.EventArgs e)
		{
			if ( currentOperation != null )
			{
				// Returning to the first page drops the previous operation; a fresh one is made on
				// the next Next click.
				currentOperation = null;
			}
		}

		// Confirm that a selection has been made to move to the next page
		private void operationPage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Backup starts checked in InitializeComponent, so this guard only stops the wizard if
			// no radio button is checked at all.
			if ( ! operationBackupRadio.Checked &&
				 ! operationRestoreRadio.Checked &&
				 ! operationCopyRadio.Checked &&
				 ! operationMoveRadio.Checked &&
				 ! operationDeleteRadio.Checked &&
				 ! operationRenameRadio.Checked
				)
			{
				string options = resourceManager.GetString( "SELECT_OPERATION" );
				MessageBox.Show( this, options, resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
				e.Cancel = true;
			}
		}
		
		// entry for each radio button selected
		private void operationPage_NextClick(object sender, System.EventArgs e)
		{
			// The "f" format gives the full date with short time in the current culture; it fills
			// the second slot of the journal header.
			string dateString = DateTime.Now.ToString("f");
			const string journalMessage = "Solvinor Office File Tools - {0} Operation Journal - {1}\n";

			// create the appropriate op based on the selection
			if ( operationBackupRadio.Checked )
			{
				// Each branch points the operation page at the flow's first page and the
				// validation page's Back at the flow's last page, because both links are shared by
				// all six flows.
				operationPage.NextPage = backupSelectPage;
				validationPage.PreviousPage = backupNewArchivePage;

				// Backup, copy, move and delete clear their selection controls here; restore and
				// rename instead refill theirs from the new operation when their pages load.
				backupSelect.Reset();
				backupNewArchive.Reset();

				// A new operation each time, so nothing from an earlier run carries over; its
				// journal opens with the header line.
				currentOperation = new ArchiveOp();
				currentOperation.Journal.Message(string.Format(journalMessage, "Backup", dateString), JournalLevel.Info);
				// The verification list shows a destination column only for restore, copy and
				// move.
				fileVerification.DisplayDestinationColumn = false;
			}
			else if ( operationRestoreRadio.Checked )
			{
				operationPage.NextPage = restoreSourcePage;
				validationPage.PreviousPage = restoreSelectPage;

				currentOperation = new ExtractOp();
				currentOperation.Journal.Message(string.Format(journalMessage, "Restore", dateString), JournalLevel.Info);
				fileVerification.DisplayDestinationColumn = true;
			}
			else if ( operationCopyRadio.Checked )
			{
				operationPage.NextPage = copyPage;
				validationPage.PreviousPage = copyPage;

				copySelect.Reset();

				currentOperation = new CopyOp();
				currentOperation.Journal.Message(string.Format(journalMessage, "Copy", dateString), JournalLevel.Info);
				fileVerification.DisplayDestinationColumn = true;
			}
			else if ( operationMoveRadio.Checked )
			{
				operationPage.NextPage = movePage;
				validationPage.PreviousPage = movePage;

				moveSelect.Reset();

				currentOperation = new MoveOp();
				currentOperation.Journal.Message(string.Format(journalMessage, "Move", dateString), JournalLevel.Info);
				fileVerification.DisplayDestinationColumn = true;
			}
			else if ( operationDeleteRadio.Checked )
			{
				operationPage.NextPage = deletePage;
				validationPage.PreviousPage = deletePage;

				deleteSelect.Reset();

				currentOperation = new DeleteOp();
				currentOperation.Journal.Message(string.Format(journalMessage, "Delete", dateString), JournalLevel.Info);
				fileVerification.DisplayDestinationColumn = false;
			}
			else if ( operationRenameRadio.Checked )
			{
				operationPage.NextPage = renamePage;
				validationPage.PreviousPage = renamePage;

				currentOperation = new RenameOp();
				currentOperation.Journal.Message(string.Format(journalMessage, "Rename", dateString), JournalLevel.Info);
				fileVerification.DisplayDestinationColumn = false;
			}
			else
			{
				// programming error
				throw new System.InvalidOperationException();
			}
		}

		// PAGE: Backup Select
		private void backupSelectPage_PageLoad(object sender, System.EventArgs e)
		{
		}

		// PAGE: Backup Select
		private void backupSelectPage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Include is cleared before refilling so repeated visits to this page do not duplicate
			// entries.
			if ( backupSelect.Valid )
			{
				// transfer include selection
				ArchiveOp op = ((ArchiveOp)currentOperation);
				op.Include.Clear();
				op.Include.AddRange( backupSelect.Inclusions );

				// verify the files are all on one volume
				if (this.MultipleVolumeCount(op.Include))
				{
					// Files spread over several volumes keep the user on the page;
					// MultipleVolumeCount has already shown the error.
					e.Cancel = true;
				}
			}
			else
			{
				SetWizardError( backupSelect.ValidationError );
				e.Cancel = true;
			}
		}

		// PAGE: Backup Select
		private void backupSelectPage_NextClick(object sender, EventArgs e)
		{
			// transfer exclude selection
			ArchiveOp op = ((ArchiveOp)currentOperation);
			op.Exclude.Clear();
			// Exclude is rebuilt from scratch in the same way, so earlier exclusions never
			// accumulate.
			op.Exclude.AddRange( backupSelect.Exclusions );
		}

		// PAGE: Backup Select
		private void backupSelectPage_BackClick(object sender, EventArgs e)
		{
			// Going back drops the page's error markers so they are not shown again when the page
			// is revisited.
			backupSelect.ClearValidationErrors();
		}

		// PAGE: Backup Specification
		private void backupNewArchivePage_PageLoad(object sender, EventArgs e)
		{
			// synchronize from file system tree
			ArchiveOp op = ((ArchiveOp)currentOperation);
			// The archive name always mirrors the operation, while the comment is copied only when
			// non-empty, so a comment already typed in the control is not wiped by an empty one.
			backupNewArchive.ArchiveName = op.ArchiveName;

			// only use database comment if one is not already specified
			if ( op.Comment != string.Empty )
			{
				backupNewArchive.ArchiveComment = op.Comment;
			}
		}

		// PAGE: Backup Specification
		private void backupNewArchivePage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( backupNewArchive.Valid )
			{
				ArchiveOp op = ((ArchiveOp)currentOperation);
				// Name and comment are stored only after the control accepts them; an invalid
				// entry shows its error and keeps the page.
				op.ArchiveName = backupNewArchive.ArchiveName;
				op.Comment = backupNewArchive.ArchiveComment;
			}
			else
			{
				SetWizardError( backupNewArchive.ValidationError );
				e.Cancel = true;
			}
		}

		// PAGE: Backup Specification
		private void backupNewArchivePage_NextClick(object sender, EventArgs e)
		{
			// Saves the entered values for autocomplete, then resets the operation's validation
			// state ahead of the validation page.
			backupNewArchive.SaveAutoComplete();

			// new operation validation cycle
			currentOperation.Reset();
		}

		// PAGE: Backup Specification
		private void backupNewArchivePage_BackClick(object sender, EventArgs e)
		{
			// synchronize to file system tree
			ArchiveOp op = ((ArchiveOp)currentOperation);
			// Going back also stores the typed name and comment into the operation, so PageLoad
			// restores them if the user returns.
			op.ArchiveName = backupNewArchive.ArchiveName;
			op.Comment = backupNewArchive.ArchiveComment;

			backupNewArchive.ClearValidationErrors();
		}

		// PAGE: Restore Source
		private void restoreSourcePage_PageLoad(object sender, EventArgs e)
		{
			// synchronize from file system tree
			ExtractOp op = ((ExtractOp)currentOperation);

			// check command line restore archive
			if ( restoreArchiveName != null )
			{
				// The command-line archive is used once and then cleared.
				op.ArchiveName = restoreArchiveName;
				restoreArchiveName = null;
			}

			restoreSource.ArchiveName = op.ArchiveName;
			restoreSource.ArchiveComment = op.Comment;
		}

		// PAGE: Restore Source
		private void restoreSourcePage_BackClick(object sender, EventArgs e)
		{
			restoreSource.ClearValidationErrors();
		}

		// PAGE: Restore Source
		private void restoreSourcePage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ! restoreSource.Valid )
			{
				// An archive the control rejects shows its error and keeps the user here.
				SetWizardError( restoreSource.ValidationError );
				e.Cancel = true;
			}
		}

		// PAGE: Restore Source
		private void restoreSourcePage_NextClick(object sender, EventArgs e)
		{
			restoreSource.SaveAutoComplete();

			// synchronize to file system tree
			ExtractOp op = ((ExtractOp)currentOperation);
			// Only the archive name is written back to the operation on Next.
			op.ArchiveName = restoreSource.ArchiveName;
		}

		// PAGE: Restore Selection
		private void restoreSelectPage_PageLoad(object sender, EventArgs e)
		{
			// synchronize from file system tree
			ExtractOp op = ((ExtractOp)currentOperation);
			// Destination and file set are both taken from the operation each time the page loads.
			restoreSelect.Destination = op.Destination;
			restoreSelect.Files = op.Files;
		}

		// PAGE: Restore Selection
		private void restoreSelectPage_BackClick(object sender, EventArgs e)
		{
			restoreSelect.ClearValidationErrors();
		}

		// PAGE: Restore Selection
		private void restoreSelectPage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ! restoreSelect.Valid )
			{
				e.Cancel = true;
				// The page move is cancelled before the error box is shown.
				SetWizardError( restoreSelect.ValidationError );
			}
		}

		// PAGE: Restore Selection
		private void restoreSelectPage_NextClick(object sender, EventArgs e)
		{
			restoreSelect.SaveAutoComplete();

			// synchronize to file system tree
			ExtractOp op = ((ExtractOp)currentOperation);
			// Destination is written back before Reset starts a new validation cycle.
			op.Destination = restoreSelect.Destination;

			// new operation validation cycle
			currentOperation.Reset();
		}

		// PAGE: Copy Destination
		private void copyPage_PageLoad(object sender, EventArgs e)
		{
			// synchronize from file system tree
			CopyOp op = ((CopyOp)currentOperation);
			// Only the destination is restored on load; the include list lives in the control,
			// which operationPage_NextClick resets.
			copySelect.Destination = op.Destination;
		}

		// PAGE: Copy Destination
		private void copyPage_BackClick(object sender, EventArgs e)
		{
			copySelect.ClearValidationErrors();
		}

		// PAGE: Copy Destination
		private void copyPage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( copySelect.Valid )
			{
				// transfer include selection
				CopyOp op = ((CopyOp)currentOperation);
				op.Include.Clear();
				// Same clear-and-refill rule as the backup page, followed by the same
				// single-volume check.
				op.Include.AddRange( copySelect.Inclusions );

				// verify the files are all on one volume
				if (this.MultipleVolumeCount(op.Include))
				{
					e.Cancel = true;
				}
			}
			else
			{
				SetWizardError( copySelect.ValidationError );
				e.Cancel = true;
			}
		}

		// PAGE: Copy Destination
		private void copyPage_NextClick(object sender, EventArgs e)
		{
			CopyOp op = ((CopyOp)currentOperation);

			// transfer exclude selection
			op.Exclude.Clear();
			op.Exclude.AddRange( copySelect.Exclusions );

			// synchronize to file system tree
			op.Destination = copySelect.Destination;
			// Exclusions and destination go to the operation before Reset, so validation sees the
			// final selection.
			copySelect.SaveAutoComplete();

			// new operation validation cycle
			currentOperation.Reset();
		}

		// PAGE: Move Destination
		private void movePage_PageLoad(object sender, EventArgs e)
		{
			// synchronize from file system tree
			MoveOp op = ((MoveOp)currentOperation);
			moveSelect.Destination = op.Destination;
		}

		// PAGE: Move Destination
		private void movePage_BackClick(object sender, EventArgs e)
		{
			moveSelect.ClearValidationErrors();
		}

		// PAGE: Move Destination
		private void movePage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( moveSelect.Valid )
			{
				// transfer include selection
				MoveOp op = ((MoveOp)currentOperation);
				op.Include.Clear();
				// Same clear-and-refill rule as copy, followed by the single-volume check.
				op.Include.AddRange( moveSelect.Inclusions );

				// verify the files are all on one volume
				if (this.MultipleVolumeCount(op.Include))
				{
					e.Cancel = true;
				}
			}
			else
			{
				SetWizardError( moveSelect.ValidationError );
				e.Cancel = true;
			}
		}

		// PAGE: Move Selection
		private void movePage_NextClick(object sender, EventArgs e)
		{
			MoveOp op = ((MoveOp)currentOperation);

			// transfer exclude selection
			op.Exclude.Clear();
			op.Exclude.AddRange( moveSelect.Exclusions );

			// synchronize to file system tree
			op.Destination = moveSelect.Destination;
			// Mirrors copyPage_NextClick: exclusions and destination first, then Reset.
			moveSelect.SaveAutoComplete();

			// new operation validation cycle
			currentOperation.Reset();
		}

		// PAGE: Delete Selection
		private void deletePage_PageLoad(object sender, EventArgs e)
		{
		}

		// PAGE: Delete Selection
		private void deletePage_BackClick(object sender, EventArgs e)
		{
			deleteSelect.ClearValidationErrors();
		}

		// PAGE: Delete Selection
		private void deletePage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( deleteSelect.Valid )
			{
				// transfer include selection
				DeleteOp op = ((DeleteOp)currentOperation);
				op.Include.Clear();
				// Same clear-and-refill rule as the other selection pages, plus the single-volume
				// check.
				op.Include.AddRange( deleteSelect.Inclusions );

				// verify the files are all on one volume
				if (this.MultipleVolumeCount(op.Include))
				{
					e.Cancel = true;
				}
			}
			else
			{
				SetWizardError( deleteSelect.ValidationError );
				e.Cancel = true;
			}
		}

		// PAGE: Delete Selection
		private void deletePage_NextClick(object sender, EventArgs e)
		{
			// transfer exclude selection
			DeleteOp op = ((DeleteOp)currentOperation);
			op.Exclude.Clear();
			op.Exclude.AddRange( deleteSelect.Exclusions );

			// Delete has no destination, so only the exclude list is transferred before the reset.
			currentOperation.Reset();
		}

		// PAGE: Rename Selection
		private void renamePage_PageLoad(object sender, EventArgs e)
		{
			// synchronize from file system tree
			RenameOp op = ((RenameOp)currentOperation);
			// Both names come back from the operation, so a user returning to this page sees what
			// was entered before.
			renameSelect.NewFileName = op.Destination;
			renameSelect.SourceFile = op.Source;
		}

		// PAGE: Rename Selection
		private void renamePage_BackClick(object sender, EventArgs e)
		{
			renameSelect.ClearValidationErrors();
		}

		// PAGE: Rename Selection
		private void renamePage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ! renameSelect.Valid )
			{
				// The basic validity check returns early; the warnings below apply only to names
				// the control has already accepted.
				SetWizardError( renameSelect.ValidationError );
				e.Cancel = true;
				return;
			}

			// make a string comparison warning on a compatible filename change
			string renameWarning = string.Empty;
			// Both names are upper-cased before parsing, so the suffix test below compares
			// case-insensitively.
			FileSystemName newFileName = FileSystemName.CreateFileName(renameSelect.NewFileName.ToUpper());
			FileSystemName oldFileName = FileSystemName.CreateFileName(renameSelect.SourceFile.ToUpper());

			// datfiles have a special rule
			if (string.Compare(oldFileName.Extension, ".dat", true) == 0)
			{
				// correct back up volume naming would look something like this:
				//    oldFileName: np_dat.dat
				//    newFileName: np_dat.dat_v_DB_CHECK_20041203_085752

				// to ascertain the old volume name we check its length
				int maxLength = oldFileName.BasenameExt.Length;
				// If the old BasenameExt is "AB.DAT" (length 6), the whole string must end the new
				// name, so "X_AB.DAT" passes and "AB.BAK" warns; a 10-character value such as
				// "NP_DAT.DAT" keeps only its last 7 characters, "DAT.DAT".
				string oldVolName = string.Empty;

				// a datdir will have a undifferentiated name
				if (maxLength < 7)
				{
					oldVolName = oldFileName.BasenameExt;
				}
				else
				{
					// extract out the old suffix
					oldVolName = oldFileName.BasenameExt.Substring(maxLength - 7, 7);
				}

				// test matching volumes
				if (!newFileName.BasenameExt.EndsWith(oldVolName))
				{
					// The .dat warning takes precedence; once it is set the extension test below
					// is skipped, so at most one warning is shown.
					renameWarning = resourceManager.GetString("RENAME_DAT_FILE");
				}
			}

			// additional warning for file extension changes
			if ((renameWarning == string.Empty)
			    && (string.Compare(newFileName.Extension, oldFileName.Extension, true) != 0))
			{
				// Extensions compare case-insensitively, so an old ".DAT" and a new ".TXT" warn,
				// while ".dat" and ".DAT" do not.
				renameWarning = resourceManager.GetString("RENAME_WITH_DIFFERENT_EXTENSION");
			}

			// display string error messages
			if (renameWarning != string.Empty)
			{
				// Yes keeps the rename as entered; No cancels the page move and puts focus back in
				// the new-name box.
				DialogResult result = MessageBox.Show( renameWarning, resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
					
				// do NOT rename as specified
				if (result == DialogResult.No)
				{
					e.Cancel = true;
					renameSelect.SetFocusInNewFileNameControl();
				}
			}
		}

		// PAGE: Rename Selection
		private void renamePage_NextClick(object sender, EventArgs e)
		{
			// synchronize to file system tree
			RenameOp op = ((RenameOp)currentOperation);
			op.Destination = renameSelect.NewFileName;
			// Written back before Reset, as in the other flows.
			op.Source = renameSelect.SourceFile;

			// new operation validation cycle
			op.Reset();
		}

		// PAGE: Validation
		private void validationPage_PageLoad(object sender, System.EventArgs e)
		{
			// rehook event handlers
			currentOperation.ConditionValidation += this.validationHandler;
			// Hooks are added on each load and removed on every way out: ValidationException, Back
			// and Next.
			currentOperation.InvokeComplete += this.validateInvokeComplete;

			// start up validation manager
			validation.CurrentOperation = currentOperation;
			// Next stays disabled until the manager reports completion through
			// validateInvokeComplete.
			validationPage.NextEnabled = false;

			if ( _validationManager != null )
			{
				// A manager left from an earlier visit is disposed before a new one starts.
				_validationManager.Dispose();
				_validationManager = null;
			}
			_validationManager = new ValidationThreadManager( currentOperation );
			_validationManager.Invoke();
		}

		// PAGE: Validation
		private void validationPage_ConditionValidation( object sender, ConditionValidationEventArgs args )
		{
			// Only Validated is acted on; any other condition raised during validation is ignored
			// here.
			switch ( args.Condition )
			{
				// enable next
				case OpConditions.Validated:
				{
					// The condition may be raised from the validation run. Next is enabled and the
					// page jump is made in ValidationException, queued with BeginInvoke so it runs
					// on the UI thread after this handler has returned.
					// switch to an exception if one has occurred
					this.BeginInvoke( new MethodInvoker( ValidationException ) );
					break;
				}
			}
		}

		// PAGE: Validation
		private void ValidationException()
		{
			// release event hooks
			currentOperation.ConditionValidation -= this.validationHandler;
			// Runs on the UI thread via BeginInvoke: unhooks so no further validation events reach
			// this form, enables Next, and jumps straight to the journal page.
			currentOperation.InvokeComplete -= this.validateInvokeComplete;

			// stop validation manager
			validation.CurrentOperation = null;
			validationPage.NextEnabled = true;

			// delegate next to journal screen
			validationPage.NextPage = journalPage;
			// Advances at once instead of waiting for a Next click; validationPage_NextClick
			// rewrites the validation page's NextPage whenever the user moves forward normally.
			wizardControl.NextPage();
		}

		// PAGE: Validation
		private void validationPage_InvokeComplete(object sender, EventArgs e)
		{
			// The completion can come from the validation thread, so enabling Next is queued onto
			// the UI thread.
			this.BeginInvoke( new MethodInvoker( this.EnableNext ) );
		}

		// PAGE: Validation
		private void EnableNext()
		{
			validationPage.NextEnabled = true;
		}

		// PAGE: Validation
		private void validationPage_BackClick(object sender, EventArgs e)
		{
			// prevent user interrupts
			validationPage.BackEnabled = false;
			// Back and Cancel are disabled while waiting so the DoEvents loop below cannot start
			// another Back or Cancel mid-wait.
			validationPage.CancelEnabled = false;

			// interrupt thread if currently running
			Cursor.Current = Cursors.WaitCursor;
			_validationManager.Cancel();
			// Pumps messages until the thread stops, letting queued BeginInvoke work run; the wait
			// cursor is set again each pass because message handling can reset it.
			while ( _validationManager.ThreadRunning() )
			{
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
			}
			Cursor.Current = Cursors.Default;

			// allow user interrupts
			validationPage.BackEnabled = true;
			validationPage.CancelEnabled = true;

			// release event hooks
			currentOperation.ConditionValidation -= this.validationHandler;
			currentOperation.InvokeComplete -= this.validateInvokeComplete;

			// stop validation manager
			validation.CurrentOperation = null;
			// Disposed only after the loop has seen the thread stop.
			_validationManager.Dispose();
			_validationManager = null;
		}

		// PAGE: Validation
		private void validationPage_NextClick(object sender, EventArgs e)
		{
			// release event hooks
			currentOperation.ConditionValidation -= this.validationHandler;
			currentOperation.InvokeComplete -= this.validateInvokeComplete;

			// stop validation manager
			validation.CurrentOperation = null;
			_validationManager.Dispose();
			_validationManager = null;

			// determine the appropriate resolution page flow
			WizardControlPage from = validationPage;
			// Builds the resolution chain in the fixed order corrupt, overwrite, free space, in
			// use, linking only pages whose condition is present. Example: Overwrite plus Locked
			// gives validation, overwrite, lock, file verification, execution; no conditions give
			// validation straight to file verification.
			if ( currentOperation.HasConditions( OpConditions.Corrupt ) )
			{
				from.NextPage = corruptResolvePage;
				from = corruptResolvePage;
			}

			if ( currentOperation.HasConditions( OpConditions.Overwrite ) )
			{
				from.NextPage = overwriteResolvePage;
				from = overwriteResolvePage;
			}

			if ( currentOperation.HasConditions( OpConditions.NoSpace ) )
			{
				from.NextPage = spaceResolvePage;
				from = spaceResolvePage;
			}

			if ( currentOperation.HasConditions( OpConditions.Locked ) )
			{
				from.NextPage = lockResolvePage;
				from = lockResolvePage;
			}
			// The last linked page, or the validation page itself, always leads to file
			// verification, overriding the static links from InitializeComponent.
			from.NextPage = fileVerificationPage;

			// execution always follows file verification
			fileVerificationPage.NextPage = executionPage;
		}

		// PAGE: Corrupt Resolution
		private void corruptResolvePage_PageLoad(object sender, EventArgs e)
		{
			// Lists the operation's files with the Corrupt condition; this page is linked in only
			// when that condition was found.
			corruptResolve.Reset( OpConditions.Corrupt, currentOperation.Files );
		}

		// PAGE: Corrupt Resolution
		private void corruptResolvePage_BackClick(object sender, EventArgs e)
		{
			corruptResolve.Clear();
		}

		// PAGE: Corrupt Resolution
		private void corruptResolvePage_NextClick(object sender, EventArgs e)
		{
			// Re-checks the corrupt data against the user's choices before the list is cleared.
			currentOperation.RevalidateCorruptData();
			corruptResolve.Clear();
		}

		// PAGE: Overwrite Resolution
		private void overwriteResolvePage_PageLoad(object sender, EventArgs e)
		{
			// Skip flags are synced toward the destination side before destination files are
			// listed, and back to the source side when leaving in either direction.
			currentOperation.SyncDestinationSkipFlag();
			overwriteResolve.Reset( OpConditions.Overwrite, currentOperation.ComputeDestinationFiles() );
		}

		// PAGE: Overwrite Resolution
		private void overwriteResolvePage_BackClick(object sender, EventArgs e)
		{
			overwriteResolve.Clear();
			currentOperation.SyncSourceSkipFlag();
		}

		// PAGE: Overwrite Resolution
		private void overwriteResolvePage_NextClick(object sender, EventArgs e)
		{
			// Re-checks overwrites with the user's choices, then clears the list and syncs skips
			// back to the sources.
			currentOperation.RevalidateOverwrite();
			overwriteResolve.Clear();
			currentOperation.SyncSourceSkipFlag();
		}

		// PAGE: Free Space Resolution
		private void spaceResolvePage_PageLoad(object sender, EventArgs e)
		{
			// Gives the control the live operation; Reset(null) on leaving in either direction
			// detaches it.
			spaceResolve.Reset( currentOperation );
		}

		// PAGE: Free Space Resolution
		private void spaceResolvePage_BackClick(object sender, EventArgs e)
		{
			spaceResolve.Reset( null );
		}

		// PAGE: Free Space Resolution
		private void spaceResolvePage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Checked again on Next: if space is still short, the page stays, the shown free space
			// is refreshed and an error appears.
			currentOperation.RevalidateFreeSpace();
			if ( currentOperation.HasConditions( OpConditions.NoSpace ) )
			{
				e.Cancel = true;
				spaceResolve.RefreshFreeSpaceText();

				string error = resourceManager.GetString( "FREE_SPACE_ERROR" );
				MessageBox.Show( error, resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		// PAGE: Free Space Resolution
		private void spaceResolvePage_NextClick(object sender, EventArgs e)
		{
			spaceResolve.Reset( null );
		}

		// PAGE: Lock Resolution
		private void lockResolvePage_PageLoad(object sender, EventArgs e)
		{
			// Passes both source and destination files so locks on either side can be listed.
			lockResolve.Reset( OpConditions.Locked, currentOperation.Files, currentOperation.ComputeDestinationFiles() );
		}

		// PAGE: Lock Resolution
		private void lockResolvePage_BackClick(object sender, EventArgs e)
		{
			lockResolve.Clear();
		}

		// PAGE: Lock Resolution
		private void lockResolvePage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Still-locked files keep the user on the page, and the list is rebuilt from fresh
			// results so it shows what remains locked.
			currentOperation.RevalidateInUse();
			if ( currentOperation.HasConditions( OpConditions.Locked ) )
			{
				e.Cancel = true;

				string error = resourceManager.GetString( "IN_USE_ERROR" );
				MessageBox.Show( error, resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
				lockResolve.Reset( OpConditions.Locked, currentOperation.Files, currentOperation.ComputeDestinationFiles() );
			}
		}

		// PAGE: Lock Resolution
		private void lockResolvePage_NextClick(object sender, EventArgs e)
		{
			lockResolve.Clear();
		}

		// PAGE: File Verification
		private void fileVerificationPage_PageLoad(object sender, EventArgs e)
		{
			// The list is rebuilt from the operation's files each time the page loads, so choices
			// made on earlier resolution pages show up here.
			fileVerification.Reset( currentOperation.Files );
		}

		// PAGE: File Verification
		private void fileVerificationPage_BackClick(object sender, EventArgs e)
		{
			fileVerification.Clear();
		}

		// PAGE: File Verification
		private void fileVerificationPage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// verify the files are all on one volume
			if (this.MultipleVolumeCount(currentOperation.Files))
			{
				// This check runs on the operation's whole file set rather than on a selection
				// page's include list.
				e.Cancel = true;
				return;
			}

			// a user can allow a noop operation
			IFileSystemNode[] selected = currentOperation.Files.Match(
				Match.Or(Match.DataFileNode, Match.FileNode), Match.NoSkip);
			// Counts file and data-file nodes not marked skip; zero means everything was skipped,
			// and the user may still continue with a no-op after a Yes/No prompt.
			if ( selected.Length == 0 )
			{
				string error = string.Format( "{0}\n\n{1}",
				                              resourceManager.GetString( "NO_FILES_INCLUDED" ),
				                              resourceManager.GetString( "CONTINUE" ) );

				DialogResult ret = MessageBox.Show( error, resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
				if ( ret == DialogResult.No )
				{
					e.Cancel = true;
				}
			}

			// change state to pre-execution
			if ( ! e.Cancel )
			{
				// Revalidate runs only when the page will actually advance.
				currentOperation.Revalidate();
			}
		}

		//  PAGE: File Verification
		private void fileVerificationPage_NextClick(object sender, EventArgs e)
		{
			fileVerification.Clear();
		}

		// PAGE: Execution
		private void executionPage_PageLoad(object sender, EventArgs e)
		{
			execution.CurrentOperation = currentOperation;
			string summary = currentOperation.Summary;
			// Valid chooses the closing line: a prompt to run, or a note to go back to validation.
			if ( currentOperation.Valid )
			{
				execution.Summary = string.Format( "{0}\n\n{1}", summary, resourceManager.GetString( "COMPLETE_OP" ) );
			}
			else
			{
				execution.Summary = string.Format( "{0}\n\n{1}", summary, resourceManager.GetString( "RETURN_TO_VALIDATION" ) );
			}
		}

		// PAGE: Execution
		private void executionPage_BackClick(object sender, EventArgs e)
		{
			// delegate back to validation screen
			executionPage.PreviousPage = validationPage;
			// Back from execution always returns to validation, whose PageLoad rehooks and reruns
			// validation.
			execution.CurrentOperation = null;

			if ( _executeManager != null )
			{
				_executeManager.Dispose();
				_executeManager = null;
			}
		}

		// PAGE: Execution
		private void executionPage_ValidatePage(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// pop up final warning for archive deletion
			bool execute = true;
			// A non-empty FinalWarning asks Yes/No first; No leaves the page without running
			// anything.
			if ( currentOperation.FinalWarning != string.Empty )
			{
				string warning = string.Format( "{0}\n\n{1}", currentOperation.FinalWarning, resourceManager.GetString( "CONTINUE" ) );
				DialogResult result = MessageBox.Show( warning, resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.YesNo, MessageBoxIcon.Warning );

				// do NOT execute the archive delete
				if ( result == DialogResult.No )
				{
					execute = false;
				}
			}

			// exit if user canceled
			if ( execute )
			{
				if ( currentOperation.Valid )
				{
					// The page move is cancelled even when running: execution starts on a thread,
					// and ExecutionComplete advances to the journal once it finishes. Next, Back
					// and Cancel stay disabled until then.
					e.Cancel = true;
					executionPage.NextEnabled = false;
					executionPage.BackEnabled = false;
					executionPage.CancelEnabled = false;
					execution.EnableProgress();

					// rehook execution event
					currentOperation.InvokeComplete += this.executeInvokeComplete;

					// start the execution manager - progress updates are now only event driven
					if ( _executeManager != null )
					{
						_executeManager = null;
					}
					_executeManager = new ExecuteThreadManager( currentOperation );
					_executeManager.Invoke();
				}
				else
				{
					// An invalid operation does not run; the summary and a return-to-validation
					// note are shown instead.
					e.Cancel = true;

					string summary = currentOperation.Summary;
					string error = string.Format( "{0}\n\n{1}", summary, resourceManager.GetString( "RETURN_TO_VALIDATION" ) );
					MessageBox.Show( error, resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		// PAGE: Execution
		private void executionPage_NextClick(object sender, EventArgs e)
		{
		}

		// PAGE: Execution
		private void executionPage_InvokeComplete(object sender, EventArgs e)
		{
			// This completion is raised from the execution run. Enabling the buttons, unhooking
			// and navigation are queued onto the UI thread, so they do not happen inside the
			// event's own invocation.
			// release event hooks
			this.BeginInvoke( new MethodInvoker( ExecutionComplete ) );
		}

		// PAGE: Execution
		private void ExecutionComplete()
		{
			// Runs on the UI thread: re-enables the buttons, unhooks, disposes the manager and
			// moves to the journal; with the manager null afterwards, the form can close again.
			executionPage.BackEnabled = true;
			executionPage.NextEnabled = true;
			executionPage.CancelEnabled = true;

			// release event hooks
			currentOperation.InvokeComplete -= this.executeInvokeComplete;

			execution.CurrentOperation = null;

			if ( _executeManager != null )
			{
				_executeManager.Dispose();
				_executeManager = null;
			}

			// delegate next to journaling screen
			executionPage.NextPage = journalPage;
			wizardControl.NextPage();
		}

		/// <summary>
		///  PAGE: Journal
		///  Display the end journal
		/// </summary>
		private void journalPage_PageLoad(object sender, EventArgs e)
		{
			string instructions  = this.resourceManager.GetString("JOURNAL_INSTRUCTIONS");
			
			// The journal summary and the instruction text are joined directly, with no separator
			// added here.
			journalPage.Description = currentOperation.Journal.Summary + instructions;
			journalView.Reset(currentOperation.Journal);
			// Enter now presses Finish instead of the hidden Next button.
			this.AcceptButton = wizardControl.FinishButton;
		}

		// clear the specified condition bits from the node set
		private void ClearAttribute( IFileSystemNode[] nodes, OpConditions conds )
		{
			foreach ( IFileSystemNode node in nodes )
			{
				// do not transfer skips not set initially
				if ( node.Attributes.Contains( "CONDITIONS" ) )
				{
					// Example: stored Overwrite|Locked with conds set to Locked leaves Overwrite;
					// nodes without a CONDITIONS entry are left untouched.
					OpConditions conditions = (OpConditions)node.Attributes[ "CONDITIONS" ];

					// clear masked condition bits
					conditions &= ~conds;

					// replace back into node
					node.Attributes[ "CONDITIONS" ] = conditions;
				}
			}
		}

		// check if the volume count is greater than 1 display error 
		private bool MultipleVolumeCount(FileSet files)
		{
			// use a special rule for relative volumes
			if (files.VolumeCount <= 1 ||
				(files.VolumeCount == 2 && files.HasRelativeVolume))
			{
				// Zero or one volume passes, and so do exactly two when one of them is relative;
				// three volumes, or two absolute ones, fail.
				return false;
			}

			string error = resourceManager.GetString("SINGLE_DRIVE");
			MessageBox.Show(error, resourceManager.GetString("FILE_TOOLS"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			// The error has already been shown, so callers only cancel the page move.
			return true;
		}
		#endregion // Page Event Handlers

		#region Static Event Handlers

		// the wizard controller when the form is about to close
		private void MainForm_Closing(object sender, CancelEventArgs e)
		{
			// only allow user to cancel main form if execution is not active
			if ( _executeManager != null && _executeManager.ThreadRunning() )
			{
				// Closing is blocked only while the execution thread runs; closing during
				// validation is allowed.
				MessageBox.Show( this, resourceManager.GetString( "CANNOT_CLOSE" ), resourceManager.GetString( "FILE_TOOLS" ), MessageBoxButtons.OK, MessageBoxIcon.Stop );
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Sizes the description label once at load, since TextChanged fires only when the text
		/// changes later.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			// trip sizing the first time around
			wizardDescLabel_TextChanged( null, null );
		}

		// Dynamically force the length of the description label to fit in the description panel
		private void wizardDescLabel_TextChanged(object sender, EventArgs e)
		{
			// Width runs to 6 pixels left of the picture and height to 1 pixel above the panel
			// bottom; with the values from InitializeComponent that is 568 - 6 - 24 = 538 by 70 -
			// 28 - 1 = 41.
			wizardDescLabel.Size = new Size( wizardPictureBox.Left - 6 - wizardDescLabel.Left, wizardGradientPanel.Height - wizardDescLabel.Top - 1 );
		}

		#endregion // Static Event Handlers
	}
}
