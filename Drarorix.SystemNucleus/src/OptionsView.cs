/*
 * Shows the application's preferences as category panels and moves them between stored settings,
 * the controls and the main form. LoadSettings starts a background worker that reads the
 * auto-start state, the confirmation flags and a comma-separated main-settings string into fields.
 * Its completion handler then pushes those fields into the controls while DataLoaded is false, so
 * none of the updates counts as an edit. After loading, the change handlers update the same fields
 * and call SettingChanged to enable the save buttons. SaveSettings hides the options behind a
 * progress panel and runs a second worker that writes the fields and calls Settings.Default.Save.
 * That worker's completion handler pushes the values to the main form and may copy the database
 * and offer a restart.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

using Drarorix.Configuration;
using Drarorix.Configuration.Software;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;

namespace Drarorix.SystemNucleus
    {
    /// <summary>
    /// Preferences view. Settings are read on a background worker, pushed into the controls on the
    /// UI thread, and written back by a second worker. DataLoaded gates every change handler, so
    /// control updates made during a load are not counted as user edits.
    /// </summary>
    public class OptionsView : SystemNucleusViewBase
        {
        #region Fields (72)

        /// <summary>
        /// Index i holds the confirmation shown by the checkbox whose Tag is i.
        /// </summary>
        private System.Collections.Generic.List<bool> confirmationList;
        /// <summary>
        /// Panel reaction to a log write. It is stored as the second field of mainSet and is handed
        /// to MainForm.LogWriteAction after a successful save.
        /// </summary>
        private PanelAction _logWriteAction;
        /// <summary>
        /// Entry types that trigger the log-write reaction. It is stored as the third field of
        /// mainSet, and each entry checkbox sets or clears one bit of it.
        /// </summary>
        private LogEntryType _logWriteActionEntryTypes;
        /// <summary>
        /// Covers the view while settings load or save. Each completion handler disposes it, so
        /// ShowProgressPanel and SaveSettings create a new one when it is null or disposed.
        /// </summary>
        private ProgressPanel progress;
        /// <summary>
        /// The run-command list as returned by DataAccess and bound to runBindingSource. Grid edits
        /// go into this same collection, which the save completion casts back out of the binding
        /// source.
        /// </summary>
        private Collection<RunCommand> _runCmds;
        private StringCollection _runAsUsers;
        /// <summary>
        /// Category whose tree node OptionsView_Load selects. Initialize sets it from the
        /// constructor argument.
        /// </summary>
        private SelectedCategory initialCategory = SelectedCategory.General;

        /// <summary>
        /// Default-location choice as loaded; the baseline for dbOptionChanged.
        /// </summary>
        private bool dbUseDefaultInitialValue;
        /// <summary>
        /// Folder last typed or browsed into the custom path box after the view was shown. It stays
        /// null until such an edit and is the target folder for the database copy on save.
        /// </summary>
        private string dbCustomPath;
        /// <summary>
        /// True while the default-or-custom choice differs from the state at load. A switch and a
        /// switch back leave it false.
        /// </summary>
        private bool dbOptionChanged;
        /// <summary>
        /// Set by any path edit after load. Together with dbUseCustom it decides whether the save
        /// copies the database and asks for a restart.
        /// </summary>
        private bool dbPathChanged;
        /// <summary>
        /// The custom button's state, captured on the UI thread in SaveSettings so that the save
        /// completion can read it without touching the control.
        /// </summary>
        private bool dbUseCustom;
        /// <summary>
        /// First field of mainSet. A checked right-click option casts its Tag into this field, and
        /// a save hands it to MainForm.RightClick.
        /// </summary>
        private RightClickAction rightClick;
        /// <summary>
        /// Created on the first LoadSettings and reused afterwards. IsBusy on it decides whether a
        /// new load starts or is deferred.
        /// </summary>
        private BackgroundWorker loadWorker;
        /// <summary>
        /// Created on the first save that has unsaved changes and reused for every later save.
        /// </summary>
        private BackgroundWorker saveWorker;
        /// <summary>
        /// Whether the program should start at logon. Load sets it from the registry value or the
        /// scheduled task, and the save worker creates or removes the entry to match.
        /// </summary>
        private bool _autoStart;
        /// <summary>
        /// Set only when a confirmation checkbox writes into confirmationList. It lets the save
        /// completion skip UpdateAllConfirmationSettings when nothing in that list changed.
        /// </summary>
        private bool _confirmationChange = false;
        /// <summary>
        /// Mirrors the "use last" edit-mode button. It is written to editUseLast on every save.
        /// </summary>
        private bool _editModeLast;
        /// <summary>
        /// Mirrors the advanced edit-mode button. It is written to editAdvMode only when "use last"
        /// is not selected.
        /// </summary>
        private bool _editModeAdvanced;
        /// <summary>
        /// Set by the save-and-close button. The save completion closes the view when it is set,
        /// and a failed save clears it so the view stays open.
        /// </summary>
        private bool _closeAfterSave;
        /// <summary>
        /// Set by a run-command list change after load. It makes the save completion replace the
        /// stored run commands and clears again after that.
        /// </summary>
        private bool _runCmdChanged;
        private bool _runCmdAutoSave;
        private bool _runAsUserAutoSave = false;
        /// <summary>
        /// Null until AddChange first runs.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, object> pendingChanges;
        /// <summary>
        /// Fourth field of mainSet, taken from the initial-view radio Tags: 0 selects the
        /// last-active view and 1 selects welcome. A save hands it to MainForm.InitialView.
        /// </summary>
        private int _initialView;
        /// <summary>
        /// Set when LoadSettings is called during a load, and consumed by the load completion
        /// handler.
        /// </summary>
        private bool _waitingToLoadSettings;

        /// <summary>
        /// Holds the designer components that own the image list, binding source and navigators.
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the whole option area and the button row. SaveSettings hides it and the save
        /// completion shows it again.
        /// </summary>
        private System.Windows.Forms.SplitContainer optionsSplitContainer;
        /// <summary>
        /// Panel1 holds the category tree and Panel2 holds one panel per category. AfterSelect
        /// shows only one of those panels at a time.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Its nodes come from resources. Their Name values must match the strings in
        /// OptionsView_Load and optionCategoryTreeView_AfterSelect.
        /// </summary>
        private System.Windows.Forms.TreeView optionCategoryTreeView;
        /// <summary>
        /// Save, save-and-close and reset are enabled by SettingChanged and disabled after each
        /// load and each successful save.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cancelBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resetBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveAndCloseBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel sysEditPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel diskPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel loggingPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel confirmPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox drvrGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel editorPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel generalPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel inputPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox processGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox installGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel svcConfirmLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox messageGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox startupGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox svcGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox itemRightClickGrp;
        /// <summary>
        /// The three right-click options carry Tags "0", "1" and "2", which
        /// rightClickOption_CheckedChanged casts to RightClickAction.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rightClickOption3;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rightClickOption2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rightClickOption1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox defaultModeGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton editModeNormalBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton editModeAdvBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton editModeLastBtn;
        /// <summary>
        /// Bound to showInTray. Its state also enables or disables the minimize-to-tray and
        /// close-to-tray boxes.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showTrayIconChk;
        /// <summary>
        /// Not data bound. Load sets it from _autoStart, and its handler copies it back into that
        /// field.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox startAtLogonChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showSplashChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox minToTrayChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox startMinChk;
        /// <summary>
        /// Group box holding the log-write radio buttons (Tags 0 to 3) and the entry-type
        /// checkboxes (Tags 1, 2, 4, 8 and 16).
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox logWriteAction;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton logWriteActionOpen;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel logWriteActionLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton logWriteActionOpenAndActivate;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton logWriteActionActivate;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton logWriteActionNone;
        /// <summary>
        /// The confirmation checkboxes carry the Tags 0 to 15 and 17 to 23. So confirmationList
        /// needs at least 24 entries for every box to load, because the highest Tag is 23.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox drvrMissingChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox startupDisableChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox startupDelChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox svcMissingChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox drvrDisableChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox svcRestartChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox drvrRestartChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox startupEnableChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox drvrEnableChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox svcPauseChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox svcStartChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox svcStopChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox processStopChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox drvrStartChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox drvrStopChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox messageClearChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox instUninstallChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox instModChk;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        /// <summary>
        /// Tag 16 is the highest entry-type bit. The value 31 would mean every box is ticked
        /// (1+2+4+8+16).
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox logActionFailChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox logActionSuccessChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox logActionErrorChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox logActionWarnChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox logActionInfoChk;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox comGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox comIdentityChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox comRestartChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox comStartChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox comStopChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox comDelChk;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel runPanel;
        /// <summary>
        /// Bound to runAutoSave and runasUserAutoSave. Both write through to Settings.Default as
        /// soon as they are clicked, and their handlers only mark the view dirty after load.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox saveRunCmdChk;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox runAsUserSaveChk;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox runCmdGrp;
        /// <summary>
        /// The only route between the run-command grid and _runCmds. Its ListChanged event marks
        /// the list as edited once DataLoaded is true.
        /// </summary>
        private System.Windows.Forms.BindingSource runBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox initialViewGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton initialViewWelcome;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel initialViewLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton initialViewLastActive;
        /// <summary>
        /// Shows _runCmds through runBindingSource using three columns, which LoadRunCommands maps
        /// by property name.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView runCmdDataGrid;
        private System.Windows.Forms.BindingNavigator runCmdBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        /// <summary>
        /// Removes every selected row through its own Click handler, because the navigator's
        /// DeleteItem is left null.
        /// </summary>
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox runAsUserGrp;
        /// <summary>
        /// Not bound to any list. Adding, removing or editing its rows only marks the view dirty
        /// after load.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView runAsUserDataGrid;
        private System.Windows.Forms.BindingNavigator runAsUserBindingNavigator;
        private System.Windows.Forms.ToolStripButton runAsAddBtn;
        private System.Windows.Forms.ToolStripButton runAsDeleteBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn runAsUsernameTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel multiInstanceWarningLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox multiInstanceChk;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox dbGrp;
        /// <summary>
        /// Not data bound. Load sets it as the opposite of the dbCustomPath setting, and the radio
        /// group keeps it opposite to dbCustomBtn afterwards.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton dbDefaultBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        /// <summary>
        /// Bound to the dbCustomPath setting, so checking it writes through at once. Its handler
        /// compares the new state with the state at load.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton dbCustomBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton dbBrowseBtn;
        /// <summary>
        /// Bound to the dbPath setting, so typing writes the path into Settings.Default. The same
        /// path is also captured in dbCustomPath for the copy.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox dbCustomPathTxt;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox closeToTrayChk;
        /// <summary>
        /// The three run-command columns are mapped to FileName, Arguments and Shortcut in
        /// LoadRunCommands, not in the designer.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn runCmdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn runArgsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn runAliasColumn;

        #endregion Fields

        #region Constructors (4)

        /// <summary>
        /// Initializes a new instance of the OptionsView class.
        /// </summary>
        /// <param name="mainForm"></param>
        public OptionsView(taskManMain mainForm)
            {
            // Defaults to the local machine and the General category.
            Initialize(mainForm, Environment.MachineName, SelectedCategory.General);
            }

        /// <summary>
        /// Initializes a new instance of the OptionsView class.
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="machineName"></param>
        public OptionsView(taskManMain mainForm, string machineName)
            {
            // Starts on the General category, as the first constructor does, but for the given
            // machine name.
            Initialize(mainForm, machineName, SelectedCategory.General);
            }

        /// <summary>
        /// Initializes a new instance of the OptionsView class.
        /// </summary>
        /// <param name="mainForm"></param>
        /// <param name="machineName"></param>
        /// <param name="activeSection"></param>
        public OptionsView(taskManMain mainForm, string machineName, SelectedCategory activeSection)
            {
            // Lets the caller choose which category is selected when the view loads.
            Initialize(mainForm, machineName, activeSection);
            }

        #endregion Constructors

        #region Properties (2)

        /// <summary>
        /// Set by Initialize before any worker runs. Load reads Confirmations and DataAccess from
        /// it, and the save completion hands the new values back to it.
        /// </summary>
        public taskManMain MainForm { get; set; }

        #endregion Properties

        #region Methods (66)

        // Private Methods (66) 

        private void InitializeLoadWorker()
            {
            // DoWork runs on a pool thread and only fills fields. The completion handler runs back
            // on the UI thread, where the controls are updated.
            loadWorker = new BackgroundWorker();
            loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
            }

        private void InitializeSaveWorker()
            {
            // Same split as the load worker: settings are written in DoWork and the main form is
            // updated in the completion handler.
            saveWorker = new BackgroundWorker();
            saveWorker.DoWork += new DoWorkEventHandler(saveWorker_DoWork);
            saveWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(saveWorker_RunWorkerCompleted);
            }

        /// <summary>
        /// InitializeComponent must run before ShowProgressPanel, which adds the panel to Controls
        /// in front of the designer controls.
        /// </summary>
        private void Initialize(taskManMain mainForm, string machineName, SelectedCategory activeSection)
            {
            // Sets the view type, the main form and the starting category before
            // InitializeComponent builds the controls.
            ViewType = DataCategory.Options;
            MainForm = mainForm;
            initialCategory = activeSection;

            // Creates the controls and their bindings. The bound checkboxes take their initial
            // values from Settings.Default here.
            InitializeComponent();
            ShowProgressPanel();
            }

        /// <summary>
        /// Called by the Shown handler, by the reset button and by the load completion when a
        /// request arrived during a load.
        /// </summary>
        public override void LoadSettings()
            {
            // The worker is created on the first load.
            if (loadWorker == null)
                {
                InitializeLoadWorker();
                }
            else if (loadWorker.IsBusy)
                {
                // A request made during a load is deferred, not dropped. The completion handler
                // repeats the load once, however many requests arrived in the meantime.
                _waitingToLoadSettings = true;
                return;
                }
            // The panel must cover the view before the worker starts, since DoWork resets
            // DataLoaded.
            ShowProgressPanel();
            // Starts a fresh read of every field. The completion handler then overwrites every
            // control that is not data bound.
            loadWorker.RunWorkerAsync();
            }

        private void LoadRunCommands()
            {
            // GetRunCommands may return null or a list. Only a non-null list replaces the current
            // binding.
            _runCmds = MainForm.DataAccess.GetRunCommands();

            // A null result leaves the binding source and column mapping as they were; an empty
            // list is bound, so commands can be added to it.
            if (_runCmds != null)
                {
                runBindingSource.DataSource = _runCmds;
                // Lets the navigator's Add item append a new RunCommand to _runCmds through the
                // binding source.
                runBindingSource.AllowNew = true;

                // The grid has AutoGenerateColumns off, so each column must be mapped to a
                // RunCommand property by name.
                runCmdColumn.DataPropertyName = "FileName";
                runArgsColumn.DataPropertyName = "Arguments";
                runAliasColumn.DataPropertyName = "Shortcut";
                // Mono's grid takes its columns' bindings only when its DataSource is set, not
                // when the binding source it holds gets a new list, so it is bound again.
                runCmdDataGrid.DataSource = null;
                runCmdDataGrid.DataSource = runBindingSource;
                }
            }

        /// <summary>
        /// Reads the auto-start state, the confirmations and the main settings into fields only. It
        /// touches no control, because it runs off the UI thread.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
            {
            // Clearing DataLoaded here keeps every change handler quiet until the completion
            // handler has finished filling the controls.
            DataLoaded = false;
            _autoStart = false;
            // Versions below 6.1 use the Run registry value; 6.1 and later use a scheduled task.
            // Example: 6.0 takes the registry branch, while 6.1 and 10.0 take the task branch.
            if ((Environment.OSVersion.Version.Major < 6) || ((Environment.OSVersion.Version.Major == 6) && (Environment.OSVersion.Version.Minor < 1)))
                {
                // Reads a value under the current user's hive with an empty default. Only the
                // presence of a non-empty value matters, not the path it holds.
                string startKey = RegistryAccess.GetRegStringValue(Registry.CurrentUser, StartupItem.startupKey, "System Nucleus", "");
                // A missing value comes back as the empty default, so only a non-empty command
                // string counts as auto-start.
                if (!String.IsNullOrEmpty(startKey))
                    {
                    _autoStart = true;
                    }
                }
            else
                {
                TaskService ts = new TaskService();
                Task st = ts.GetTask("System Nucleus");
                // GetTask returns null when no task of that name exists in the root folder.
                if (st != null)
                    {
                    _autoStart = true;
                    }
                // The TaskService is disposed once the lookup is done. The task object itself is
                // used only for the null test.
                ts.Dispose();
                }
            #region get confirmation property values
            // The list is reused across reloads. Clearing it keeps indexes aligned with the stored
            // collection instead of appending a second copy.
            if (confirmationList == null)
                {
                confirmationList = new List<bool>();
                }
            else
                {
                confirmationList.Clear();
                }
            // Each entry is the text of one bool, in the same order as the confirmation checkbox
            // Tags.
            StringCollection confirmationValues = MainForm.Confirmations;
            // Index i of this list is the confirmation whose checkbox carries Tag i. Inserting at
            // the current count is the same as appending.
            for (int confirmationIndex = 0; confirmationIndex < confirmationValues.Count; confirmationIndex++)
                {
                // bool.Parse accepts only "True" or "False" (any case, surrounding white space
                // allowed). These are the strings the save path writes with bool.ToString.
                confirmationList.Insert(confirmationIndex, bool.Parse(confirmationValues[confirmationIndex]));
                }
            #endregion get confirmation plugin property values
            #region get main setting values
            // The stored order is right-click action, log-write action, entry types, initial view.
            // Example: "1,3,20,0" sets rightClick 1, action 3, types 20 (bits 4 and 16) and the
            // last-active view.
            string mainSettings = Drarorix.SystemNucleus.Properties.Settings.Default.mainSet;
            // An empty string means nothing has been saved yet, so the defaults below apply.
            // _initialView keeps 0 and rightClick keeps the value set in the Shown handler.
            if (!String.IsNullOrEmpty(mainSettings))
                {
                // Fields are assigned one at a time. A bad or missing later field leaves the
                // earlier ones parsed and the rest at their previous values. Example: a two-field
                // string sets the first two, then the index error is swallowed.
                try
                    {
                    string[] settingArray = mainSettings.Split(',');

                    rightClick = (RightClickAction)short.Parse(settingArray[0]);
                    // Index 2 is read before index 1. So a two-field string sets only rightClick:
                    // the index error happens before the action at index 1 is assigned, and both
                    // log fields keep their previous values.
                    _logWriteActionEntryTypes = (LogEntryType)Enum.ToObject(typeof(LogEntryType), short.Parse(settingArray[2]));
                    _logWriteAction = (PanelAction)short.Parse(settingArray[1]);
                    _initialView = short.Parse(settingArray[3]);
                    }
                catch (Exception)
                    {
                    // Something's wrong with the settings string
                    // leave everything at defaults
                    }
                }
            else
                {
                // Error and Failure entries trigger the panel reaction by default.
                _logWriteActionEntryTypes = LogEntryType.Error | LogEntryType.Failure;
                // Together with the flags set just above, these are the values a first save writes
                // when no main setting exists yet.
                _logWriteAction = PanelAction.Activate;
                }
            #endregion
            }

        /// <summary>
        /// Runs on the UI thread after DoWork. DataLoaded is still false here, so every Checked
        /// assignment below raises CheckedChanged without marking the view dirty.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
            // The handler for this box is gated by DataLoaded, so _autoStart is not touched again
            // here.
            startAtLogonChk.Checked = _autoStart;
            // The tray sub-options only apply with the tray icon shown. The same rule is kept live
            // in showTrayIconChk_CheckedChanged.
            minToTrayChk.Enabled = showTrayIconChk.Checked;
            closeToTrayChk.Enabled = showTrayIconChk.Checked;

            // The custom button is data bound to dbCustomPath. Setting the default button from the
            // same setting keeps the two opposite, and the resulting state becomes the baseline
            // for dbCustomBtn_CheckedChanged.
            dbDefaultBtn.Checked = !Drarorix.SystemNucleus.Properties.Settings.Default.dbCustomPath;
            dbCustomPathTxt.Enabled = dbCustomBtn.Checked;
            dbBrowseBtn.Enabled = dbCustomBtn.Checked;
            // Recorded after the button is set, so the baseline matches what the user sees.
            dbUseDefaultInitialValue = dbDefaultBtn.Checked;

            // Any stored value other than 1 selects the last-active view.
            switch (_initialView)
                {
                case (1):
                    initialViewWelcome.Checked = true;
                    break;
                case (0):
                default:
                    initialViewLastActive.Checked = true;
                    break;
                }

            // A value outside the three named actions leaves every option unchecked.
            switch (rightClick)
                {
                case RightClickAction.AddToSelection:
                    rightClickOption1.Checked = true;
                    break;
                case RightClickAction.ClearSelectionAndSelect:
                    rightClickOption2.Checked = true;
                    break;
                case RightClickAction.Nothing:
                    rightClickOption3.Checked = true;
                    break;
                }

            // Confirmation checkboxes are found by walking each group box's Panel, so a checkbox
            // placed directly on confirmPanel or nested deeper is not reached. The Tag is the
            // index into confirmationList; a tag at or beyond Count leaves the box as it is.
            foreach (Control ctl in confirmPanel.Controls)
                {
                // The exact type is compared, so a subclass of KryptonGroupBox or KryptonCheckBox
                // is skipped.
                if (ctl.GetType() == typeof(KryptonGroupBox))
                    {
                    foreach (Control chkCtl in ((KryptonGroupBox)ctl).Panel.Controls)
                        {
                        if (chkCtl.GetType() == typeof(KryptonCheckBox))
                            {
                            KryptonCheckBox curChk = (KryptonCheckBox)chkCtl;
                            if (curChk.Tag != null)
                                {
                                // Convert.ToInt32 throws FormatException for a non-numeric Tag, so
                                // every tagged checkbox here must carry a plain integer.
                                int tagNumber = Convert.ToInt32(curChk.Tag.ToString());
                                if (confirmationList.Count > tagNumber)
                                    {
                                    curChk.Checked = confirmationList[tagNumber];
                                    }
                                }
                            }
                        }
                    }
                }

            // editUseLast takes precedence; editAdvMode is consulted only when it is off.
            if (Drarorix.SystemNucleus.Properties.Settings.Default.editUseLast)
                {
                editModeLastBtn.Checked = true;
                }
            else if (Drarorix.SystemNucleus.Properties.Settings.Default.editAdvMode)
                {
                editModeAdvBtn.Checked = true;
                }
            else
                {
                editModeNormalBtn.Checked = true;
                }
            // Taken from the buttons after they are set, so a save without edits writes back what
            // was loaded. Example: editUseLast false and editAdvMode true give last false and
            // advanced true.
            _editModeLast = editModeLastBtn.Checked;
            _editModeAdvanced = editModeAdvBtn.Checked;

            // The PanelAction read in DoWork picks which radio button is shown as checked.
            switch (_logWriteAction)
                {
                case PanelAction.Activate:
                    logWriteActionActivate.Checked = true;
                    break;
                case PanelAction.None:
                    logWriteActionNone.Checked = true;
                    break;
                case PanelAction.Open:
                    logWriteActionOpen.Checked = true;
                    break;
                case PanelAction.OpenAndActivate:
                    logWriteActionOpenAndActivate.Checked = true;
                    break;
                // An unknown stored action is also replaced by Activate in the field, so the next
                // save writes a valid value.
                default:
                    _logWriteAction = PanelAction.Activate;
                    logWriteActionActivate.Checked = true;
                    break;
                }

            // Each flag bit is tested on its own, so any combination loads. Example: a value
            // holding Error and Failure ticks just those two boxes.
            logActionErrorChk.Checked = false;
            logActionFailChk.Checked = false;
            logActionInfoChk.Checked = false;
            logActionSuccessChk.Checked = false;
            logActionWarnChk.Checked = false;
            if ((_logWriteActionEntryTypes & LogEntryType.Error) == LogEntryType.Error)
                {
                logActionErrorChk.Checked = true;
                }

            if ((_logWriteActionEntryTypes & LogEntryType.Failure) == LogEntryType.Failure)
                {
                logActionFailChk.Checked = true;
                }

            if ((_logWriteActionEntryTypes & LogEntryType.Information) == LogEntryType.Information)
                {
                logActionInfoChk.Checked = true;
                }

            if ((_logWriteActionEntryTypes & LogEntryType.Success) == LogEntryType.Success)
                {
                logActionSuccessChk.Checked = true;
                }

            if ((_logWriteActionEntryTypes & LogEntryType.Warning) == LogEntryType.Warning)
                {
                logActionWarnChk.Checked = true;
                }

            // Assigning the binding source raises ListChanged. DataLoaded is still false, so this
            // does not set _runCmdChanged.
            LoadRunCommands();
            // Loading options complete - reset pending changes flag
            UnsavedChanges = false;
            // Load leaves nothing to save. The buttons stay off until a handler calls
            // SettingChanged.
            saveAndCloseBtn.Enabled = false;
            saveBtn.Enabled = false;
            resetBtn.Enabled = false;
            
            // if the settings were requested again while they were loading,
            // load them again now that the first load has finished.
            if (_waitingToLoadSettings)
                {
                // Clear the flag first so the repeat load does not request itself again. IsBusy is
                // already false inside this handler, so the call starts a new run at once. The
                // progress panel stays up and DataLoaded stays false until that run completes.
                _waitingToLoadSettings = false;
                // Runs on the UI thread inside the completion handler. ShowProgressPanel reuses
                // the undisposed panel.
                LoadSettings();
                }
            else
                {
                // Only the final load removes the progress panel and re-enables change tracking.
                progress.Dispose();
                // Set last, after every control holds its loaded value. From here on, user changes
                // reach the handlers.
                DataLoaded = true;
                }
            }

        /// <summary>
        /// Does nothing while UnsavedChanges is false, so a save request without edits starts no
        /// worker and shows no panel.
        /// </summary>
        public override void SaveSettings()
            {
            if (UnsavedChanges)
                {
                if (saveWorker == null)
                    {
                    InitializeSaveWorker();
                    }
                // Read the radio button on the UI thread before the worker starts. DoWork and the
                // completion handler both use this snapshot.
                dbUseCustom = dbCustomBtn.Checked;
                // The load completion disposes the panel, so it is recreated here when needed.
                if ((progress == null) || (progress.IsDisposed))
                    {
                    // Created with its message and colour because the panel that load used has
                    // already been disposed.
                    progress = new ProgressPanel("Saving application settings,", Color.MintCream);
                    Controls.Add(progress);
                    progress.Dock = DockStyle.Fill;
                    }
                progress.ProgressMessage = "Saving application settings,";
                progress.CancelButton.Visible = false;
                // The options are hidden so they cannot be edited mid-save. The completion handler
                // shows them again.
                optionsSplitContainer.Hide();
                progress.Show();
                progress.Refresh();
                // Control passes to saveWorker_DoWork and then to saveWorker_RunWorkerCompleted,
                // which restores the view.
                saveWorker.RunWorkerAsync();
                }
            }

        // Events
        private void saveWorker_DoWork(object sender, DoWorkEventArgs e)
            {
            #region System Startup
            // Applies the auto-start choice with the same version test as load. Example: version
            // 6.0 uses the startup-entry call and version 6.1 uses the scheduled task.
            if (_autoStart)
                {
                if ((Environment.OSVersion.Version.Major < 6) || ((Environment.OSVersion.Version.Major == 6) && (Environment.OSVersion.Version.Minor < 1)))
                    {
                    // if it's older than Windows 7, we'll do this the old way
                    StartupItem.AddStartupEntry("System Nucleus", string.Format("\"{0}\"", Application.ExecutablePath), StartupItemType.RegistryCurrentMachineRun, SettingScope.UseExisting);
                    }
                else
                    {
                    // Opens the local task service for the current user to look up the task by
                    // name in the root folder.
                    TaskService ts = new TaskService();
                    Task st = ts.GetTask("System Nucleus");
                    if (st != null)
                        {
                        // Any existing task of this name is removed before the new definition is
                        // registered, so at most one exists afterwards.
                        ts.RootFolder.DeleteTask("System Nucleus");
                        }
                    TaskDefinition td = ts.NewTask();
                    td.RegistrationInfo.Description = "Run System Nucleus at logon";

                    // Create a trigger that will fire the task when the user logs on
                    LogonTrigger lt = new LogonTrigger();

                    lt.UserId = String.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);
                    td.Triggers.Add(lt);

                    // Create an action that will launch the application
                    td.Actions.Add(new ExecAction(Application.ExecutablePath, null, Application.StartupPath));

                    // The task runs under the same account the trigger watches.
                    td.Principal.UserId = String.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);
                    td.Settings.Enabled = true;
                    
                    // Registers the new definition under the same name that load looks up with
                    // GetTask.
                    ts.RootFolder.RegisterTaskDefinition("System Nucleus", td);
                    }
                }
            else
                {
                if ((Environment.OSVersion.Version.Major < 6) || ((Environment.OSVersion.Version.Major == 6) && (Environment.OSVersion.Version.Minor < 1)))
                    {
                    // if it's older than Windows 7, we'll do this the old way
                    StartupItem.DeleteStartupEntry("System Nucleus", StartupItemType.RegistryCurrentMachineRun, SettingScope.UseExisting);
                    }
                else
                    {
                    // With auto-start off, the named task is deleted if present, and nothing
                    // happens if it is missing.
                    TaskService ts = new TaskService();
                    Task st = ts.GetTask("System Nucleus");
                    if (st != null)
                        {
                        ts.RootFolder.DeleteTask("System Nucleus");
                        }
                    }
                }
            #endregion

            // Each flag is stored as "True" or "False", the form bool.Parse reads back on load.
            StringCollection newValues = new StringCollection();

            // Written in list order, so entry i on the next load again belongs to the checkbox
            // whose Tag is i.
            foreach (bool val in confirmationList)
                {
                newValues.Add(val.ToString());
                }

            Drarorix.SystemNucleus.Properties.Settings.Default.prompts = newValues;
            // Enums are written as their numbers, the form short.Parse reads back on load.
            // Example: action 3, types 20 and view 1 with rightClick 0 give "0,3,20,1".
            Drarorix.SystemNucleus.Properties.Settings.Default.mainSet = string.Format("{0},{1},{2},{3}", Convert.ToInt16(rightClick), Convert.ToInt16(_logWriteAction), Convert.ToInt16(_logWriteActionEntryTypes), _initialView);
            // Always written, so switching from "use last" to a fixed mode clears it on the next
            // save.
            Drarorix.SystemNucleus.Properties.Settings.Default.editUseLast = _editModeLast;

            // While "use last" is selected, the stored advanced flag is left untouched, so it
            // survives until a fixed mode is chosen again.
            if (!editModeLastBtn.Checked)
                {
                Drarorix.SystemNucleus.Properties.Settings.Default.editAdvMode = _editModeAdvanced;
                }

            // Persists both the values assigned above and those the OnPropertyChanged bindings
            // have already written into Settings.Default.
            Drarorix.SystemNucleus.Properties.Settings.Default.Save();
            // Cleared on the worker thread before the completion handler runs. An exception thrown
            // earlier in DoWork leaves it set.
            UnsavedChanges = false;
            }

        /// <summary>
        /// Runs on the UI thread after the write. It applies the saved values to the main form and
        /// restores the view, or reports the error.
        /// </summary>
        private void saveWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
            // An exception thrown in DoWork arrives here as e.Error. Nothing is pushed to the main
            // form, and the view is shown again with its edits kept.
            if (e.Error != null)
                {
                MessageBox.Show(String.Format("The settings could not be saved.{0}{0}{1}", Environment.NewLine, e.Error.Message), "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _closeAfterSave = false;
                progress.Dispose();
                optionsSplitContainer.Show();
                DataLoaded = true;
                return;
                }
            MainForm.RightClick = rightClick;
            // The right-click action is set on the main form first, and then UpdateSettings runs.
            MainForm.UpdateSettings();

            // Confirmation settings are pushed to the main form only when a checkbox actually
            // changed one.
            if (_confirmationChange)
                {
                MainForm.UpdateAllConfirmationSettings();
                }

            if (_runCmdChanged)
                {
                // Grid edits reach the database only here, on the UI thread, and only when the
                // list changed after load.
                MainForm.DataAccess.ReplaceRunCommands((Collection<RunCommand>)runBindingSource.DataSource);
                // Makes the main form reload the commands just written, so its copy matches the
                // grid.
                MainForm.LoadRunCommands();
                }

            // Reset the change flags so a later save without edits does not repeat these updates.
            _confirmationChange = false;
            _runCmdChanged = false;
            saveAndCloseBtn.Enabled = false;
            saveBtn.Enabled = false;
            resetBtn.Enabled = false;

            // Applied after the change flags are reset but before the database step, so a restart
            // keeps them too.
            MainForm.LogWriteAction = _logWriteAction;
            MainForm.LogWriteActionEntryTypes = _logWriteActionEntryTypes;
            MainForm.InitialView = _initialView;

            // The copy and the prompt run when the option switched, or when the path changed while
            // custom is in use. The prompt uses the path and flag as now stored in settings.
            if (dbOptionChanged || (dbUseCustom && dbPathChanged))
                {
                // The copy comes after the run commands were written above, so the next start
                // opens them. Directory.Exists is false for a null path, so no copy happens unless
                // a path was entered since the view loaded. The copy overwrites any
                // systemNucleus.db already in that folder. Example: "D:\Data" receives
                // "D:\Data\systemNucleus.db".
                if (Directory.Exists(dbCustomPath))
                    {
                    // The third argument makes File.Copy overwrite an existing file of the same
                    // name instead of throwing IOException.
                    File.Copy(MainForm.DatabasePath, dbCustomPath + @"\systemNucleus.db", true);
                    }
                // The message reads the path and flag from Settings.Default, which the bindings
                // update as the user edits.
                DialogResult dbdr = MessageBox.Show(String.Format("The database location has changed to{0} {1}.{0}UseCustomPath={2} {0}To start using the new database,{0}System Nucleus must be restarted.  If you continue to use{0}System Nucleus without restarting, any new information stored{0}in the database will be lost.{0}{0}Do you want to restart the software now?", Environment.NewLine, Drarorix.SystemNucleus.Properties.Settings.Default.dbPath, Drarorix.SystemNucleus.Properties.Settings.Default.dbCustomPath), "Application Restart Required", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (dbdr == System.Windows.Forms.DialogResult.OK)
                    {
                    // The main form took the new choices above, so closing it for the restart keeps
                    // them.
                    Application.Restart();
                    // Returning here leaves the progress panel up and the options hidden, because
                    // the application is restarting.
                    return;
                    }
                }

            // Close raises FormClosing. UnsavedChanges was cleared by DoWork, so no prompt
            // appears.
            if (_closeAfterSave)
                {
                Close();
                }
            // Skipped only by the early return after a restart. Otherwise the view is usable
            // again.
            progress.Dispose();
            optionsSplitContainer.Show();
            DataLoaded = true;
            }

        // General Methods
        private void SettingChanged()
            {
            /// Called when a setting has been changed
            UnsavedChanges = true;
            // Enables the three buttons every time; only load and save disable them again.
            saveAndCloseBtn.Enabled = true;
            saveBtn.Enabled = true;
            resetBtn.Enabled = true;
            }
        /// <summary>
        /// Keeps at most one pending value per key, so a repeated key replaces the earlier value.
        /// The dictionary is created on first use.
        /// </summary>
        private void AddChange(string settingKey, object settingValue)
            {
            if (pendingChanges == null)
                {
                pendingChanges = new Dictionary<string, object>();
                }

            if (pendingChanges.ContainsKey(settingKey))
                {
                pendingChanges.Remove(settingKey);
                }

            pendingChanges.Add(settingKey, settingValue);
            saveAndCloseBtn.Enabled = true;
            saveBtn.Enabled = true;
            }

        private void RemoveChange(string settingKey)
            {
            if ((pendingChanges != null) && (pendingChanges.ContainsKey(settingKey)))
                {
                // Save buttons are disabled only when the last pending change is removed; the
                // reset button is left as it is.
                pendingChanges.Remove(settingKey);

                if (pendingChanges.Count < 1)
                    {
                    saveAndCloseBtn.Enabled = false;
                    saveBtn.Enabled = false;
                    }
                }
            }

        #region UI Events

        #region Form Events

        /// <summary>
        /// Either answer lets the close go on, because e.Cancel is not set here. OK starts the save
        /// worker, and Cancel drops the edits.
        /// </summary>
        private void OptionsView_FormClosing(object sender, FormClosingEventArgs e)
            {
            if (UnsavedChanges)
                {
                DialogResult dr = MessageBox.Show("There are unsaved changes in the System Nucleus Preferences.  Would you like to save these now?", "Unsaved Settings", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                if (dr == DialogResult.OK)
                    {
                    SaveSettings();
                    }
                }
            }

        /// <summary>
        /// Runs before Shown, so the requested category is visible while settings load. A category
        /// with no case here leaves the selection as designed.
        /// </summary>
        private void OptionsView_Load(object sender, EventArgs e)
            {
            // Matches the stored category to a node by its resource name. Nodes["..."] returns
            // null when no node has that name.
            switch (initialCategory)
                {
                case SelectedCategory.General:
                    optionCategoryTreeView.SelectedNode = optionCategoryTreeView.Nodes["generalNode"];
                    break;
                case SelectedCategory.Confirmations:
                    optionCategoryTreeView.SelectedNode = optionCategoryTreeView.Nodes["confirmationNode"];
                    break;
                case SelectedCategory.Disks:
                    optionCategoryTreeView.SelectedNode = optionCategoryTreeView.Nodes["diskNode"];
                    break;
                case SelectedCategory.Editor:
                    optionCategoryTreeView.SelectedNode = optionCategoryTreeView.Nodes["editorNode"];
                    break;
                case SelectedCategory.Input:
                    optionCategoryTreeView.SelectedNode = optionCategoryTreeView.Nodes["inputNode"];
                    break;
                case SelectedCategory.Logging:
                    optionCategoryTreeView.SelectedNode = optionCategoryTreeView.Nodes["logNode"];
                    break;
                }
            }

        /// <summary>
        /// rightClick starts as AddToSelection so that value stands when no saved main setting is
        /// parsed.
        /// </summary>
        private void OptionsView_Shown(object sender, EventArgs e)
            {
            rightClick = RightClickAction.AddToSelection;
            LoadSettings();
            // Set after the load has started. The path box's TextChanged handler checks both
            // DataShown and DataLoaded before recording an edit.
            DataShown = true;
            }

        private void optionCategoryTreeView_AfterSelect(object sender, TreeViewEventArgs e)
            {
            // Every child of Panel2 is hidden first so only the selected panel shows. A panel with
            // no node, such as sysEditPanel, never appears.
            foreach (Control ctl in splitContainer1.Panel2.Controls)
                {
                // Hides everything in Panel2, including panels that no tree node can select.
                ctl.Hide();
                }
            // Repaints the tree before the new panel is shown.
            optionCategoryTreeView.Refresh();
            // Node names come from resources and must match these case labels; an unmatched name
            // shows no panel.
            switch (optionCategoryTreeView.SelectedNode.Name)
                {
                case "generalNode":
                    // Dock is set each time the panel is shown, so the chosen panel fills Panel2
                    // whatever its designer size.
                    generalPanel.Dock = DockStyle.Fill;
                    generalPanel.Show();
                    break;
                case "confirmationNode":
                    confirmPanel.Dock = DockStyle.Fill;
                    confirmPanel.Show();
                    break;
                case "diskNode":
                    diskPanel.Dock = DockStyle.Fill;
                    diskPanel.Show();
                    break;
                case "inputNode":
                    inputPanel.Dock = DockStyle.Fill;
                    inputPanel.Show();
                    break;
                case "editorNode":
                    editorPanel.Dock = DockStyle.Fill;
                    editorPanel.Show();
                    break;
                case "logNode":
                    loggingPanel.Dock = DockStyle.Fill;
                    loggingPanel.Show();
                    break;
                case "runNode":
                    runPanel.Dock = DockStyle.Fill;
                    runPanel.Show();
                    break;
                }
            }
        
        #endregion Form Events
        
        #region Custom Events

        /// <summary>
        /// Bound checkboxes already write through to Settings.Default. This handler only marks the
        /// view dirty once loading is done.
        /// </summary>
        private void PropertyBoundControl_CheckedChanged(object sender, EventArgs e)
            {
            /// handles the CheckedChanged event of any controls that are bound directly
            /// to a setting property
            if (DataLoaded)
                {
                // Marks the view dirty only after load. The bound setting has already been written
                // by the binding.
                SettingChanged();
                }
            }

        #endregion Custom Events
        
        #endregion UI Events
        #region button events
        #region buttons
        private void cancelBtn_Click(object sender, EventArgs e)
            {
            // Close raises FormClosing, which offers a save when UnsavedChanges is set.
            Close();
            }

        private void resetBtn_Click(object sender, EventArgs e)
            {
            // Reloads every field and every unbound control from the stored settings and the
            // registry or task state.
            LoadSettings();
            }

        private void saveBtn_Click(object sender, EventArgs e)
            {
            SaveSettings();
            }

        private void saveAndCloseBtn_Click(object sender, EventArgs e)
            {
            // The flag must be set before SaveSettings, because the completion handler reads it
            // when the worker finishes.
            _closeAfterSave = true;
            SaveSettings();
            }
        #endregion buttons

        #region radio buttons
        private void editModeLastBtn_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                // Stores whether this button is now checked. It runs for the button turning on and
                // for the one turning off.
                _editModeLast = editModeLastBtn.Checked;
                SettingChanged();
                }
            }

        private void editModeAdvBtn_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                // Stores the advanced state. A switch from advanced to normal records false here.
                _editModeAdvanced = editModeAdvBtn.Checked;
                SettingChanged();
                }
            }

        private void initialView_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                // Both the button being checked and the one being cleared raise this event. Only
                // the checked one records its Tag: "0" means last active and "1" means welcome.
                if (((KryptonRadioButton)sender).Checked)
                    {
                    // The Tag is the string "0" or "1", which Convert.ToInt32 turns into the
                    // stored view number.
                    _initialView = Convert.ToInt32(((KryptonRadioButton)sender).Tag);
                    SettingChanged();
                    }
                }
            }

        private void rightClickOption_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                KryptonRadioButton rb = (KryptonRadioButton)sender;
                // Casts the Tag string ("0", "1" or "2") to RightClickAction. The load switch
                // shows it as the matching option.
                rightClick = (RightClickAction)Convert.ToInt16(rb.Tag);
                SettingChanged();
                }
            }
        #endregion radio buttons

        #region check boxes
        /// <summary>
        /// The Tag is the index into confirmationList. A tag at or beyond Count is ignored and
        /// nothing is marked changed.
        /// </summary>
        private void confirmationChk_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                if (sender.GetType() == typeof(KryptonCheckBox))
                    {
                    KryptonCheckBox chk = (KryptonCheckBox)sender;
                    if (chk.Tag != null)
                        {
                        // Tags are integer strings, so Convert.ToInt32 turns "23" into index 23.
                        int tagValue = Convert.ToInt32(chk.Tag.ToString());
                        if (confirmationList.Count > tagValue)
                            {
                            // Writes in place at the Tag index, so the list keeps its length and
                            // the save writes the same number of entries.
                            confirmationList[tagValue] = chk.Checked;
                            _confirmationChange = true;
                            SettingChanged();
                            }
                        }
                    }
                }
            }

        private void startAtLogonChk_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                // Only the field changes here. The save worker later creates or removes the
                // startup entry to match it.
                _autoStart = startAtLogonChk.Checked;
                SettingChanged();
                }
            }

        private void showTrayIconChk_CheckedChanged(object sender, EventArgs e)
            {
            // Enabled state follows the tray checkbox even during load; only the dirty mark waits
            // for DataLoaded.
            minToTrayChk.Enabled = showTrayIconChk.Checked;
            closeToTrayChk.Enabled = showTrayIconChk.Checked;

            if (DataLoaded)
                {
                SettingChanged();
                }
            }
        #endregion check boxes

        #region logging
        private void logWriteAction_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                // The Tag ("0" to "3") is cast to PanelAction. Any option that is clicked is
                // written to the field.
                _logWriteAction = (PanelAction)Convert.ToInt16(((KryptonRadioButton)sender).Tag);
                SettingChanged();
                }
            }

        /// <summary>
        /// Tags hold single-bit values (1, 2, 4, 8, 16), so checking a box sets one bit and
        /// unchecking clears it. Example: 4|16 = 20; clearing the box tagged 16 gives 4.
        /// </summary>
        private void logActionEntryChk_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                if (sender.GetType() == typeof(KryptonCheckBox))
                    {
                    KryptonCheckBox chk = (KryptonCheckBox)sender;
                    // The Tag is one bit value. Example: the box tagged 8 gives entry type 8.
                    LogEntryType entryType = (LogEntryType)Convert.ToInt16(chk.Tag);
                    if (chk.Checked)
                        {
                        // SettingChanged fires only if the bit actually flips, so redundant events
                        // do not mark the view dirty.
                        if ((_logWriteActionEntryTypes & entryType) != entryType)
                            {
                            // Sets the bit. Example: 4 | 8 = 12.
                            _logWriteActionEntryTypes |= entryType;
                            SettingChanged();
                            }
                        }
                    else
                        {
                        if ((_logWriteActionEntryTypes & entryType) == entryType)
                            {
                            // Clears only this bit. Example: 12 & ~8 = 4.
                            _logWriteActionEntryTypes = _logWriteActionEntryTypes & ~entryType;
                            SettingChanged();
                            }
                        }
                    }
                }
            }
        #endregion logging
        #endregion button events

        #region Form Method Overrides (1)

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                // Releases the image list, the binding source and the navigators that the designer
                // container owns.
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #endregion Form Method Overrides

        #region Run tab events

        /// <summary>
        /// Works on every selected row, not just the current one. With nothing selected it does
        /// nothing.
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
            {
            if (runCmdDataGrid.SelectedRows.Count > 0)
                {
                foreach (DataGridViewRow dataRow in runCmdDataGrid.SelectedRows)
                    {
                    // Each removal raises ListChanged, which marks the run commands as changed
                    // once loaded.
                    runBindingSource.Remove(dataRow.DataBoundItem);
                    }
                // Refreshes the grid after the removals. The false argument means the list's item
                // properties did not change.
                runBindingSource.ResetBindings(false);
                }
            }

        /// <summary>
        /// Only the command group is resized, so the run-as group and checkboxes keep their
        /// designed size.
        /// </summary>
        private void runPanel_SizeChanged(object sender, EventArgs e)
            {
            // Leaves 220 px on the right and 50 px at the bottom of the panel. Example: a 600 x
            // 400 panel gives a 380 x 350 group.
            runCmdGrp.Size = new Size(runPanel.Width - 220, runPanel.Height - 50);
            }

        private void runAsAddBtn_Click(object sender, EventArgs e)
            {
            // Adds an empty row to the unbound grid, which raises RowsAdded and marks the view
            // dirty.
            runAsUserDataGrid.Rows.Add();
            }

        private void runAsDeleteBtn_Click(object sender, EventArgs e)
            {
            if (runAsUserDataGrid.SelectedRows.Count > 0)
                {
                // Indexes are removed from highest to lowest so each removal does not shift rows
                // still to be removed. Example: selected rows 1 and 3 are removed as 3, then 1.
                List<int> rows = new List<int>();
                foreach (DataGridViewRow dataRow in runAsUserDataGrid.SelectedRows)
                    {
                    rows.Add(dataRow.Index);
                    }
                rows.Sort();
                rows.Reverse();
                foreach (int rowIndex in rows)
                    {
                    // Each RemoveAt raises RowsRemoved, which marks the view dirty unless the view
                    // is disposing.
                    runAsUserDataGrid.Rows.RemoveAt(rowIndex);
                    }
                }
            }

        private void runBindingSource_ListChanged(object sender, ListChangedEventArgs e)
            {
            if (DataLoaded)
                {
                // Any list change after load counts, whether it adds, removes or edits a command.
                _runCmdChanged = true;
                SettingChanged();
                }
            }

        private void runCmdDataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
            {
            // Mono's binding source raises no ListChanged for an edited cell, so the edit is
            // passed on as one.
            runBindingSource_ListChanged(sender, new ListChangedEventArgs(ListChangedType.ItemChanged, e.RowIndex));
            }

        private void runAsUserSaveChk_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                // Copies the box into a field. The binding has already written the setting itself.
                _runAsUserAutoSave = runAsUserSaveChk.Checked;
                SettingChanged();
                }
            }

        private void saveRunCmdChk_CheckedChanged(object sender, EventArgs e)
            {
            if (DataLoaded)
                {
                // Same as the run-as box: the field copy here, and the setting through its
                // binding.
                _runCmdAutoSave = saveRunCmdChk.Checked;
                SettingChanged();
                }
            }

        private void runAsUserDataGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
            {
            // Mono's grid also removes its rows while the view is disposed; that is no edit.
            if (DataLoaded && !Disposing)
                {
                SettingChanged();
                }
            }

        private void runAsUserDataGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
            {
            if (DataLoaded)
                {
                // The navigator Add button and the Rows.Add call in runAsAddBtn_Click both end up
                // here.
                SettingChanged();
                }
            }

        private void runAsUserDataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
            {
            if (DataLoaded)
                {
                // Any cell edit after load marks the view dirty. The grid has no binding to take
                // the value.
                SettingChanged();
                }
            }

        #endregion

        #region DatabaseSettings
        // General Methods
        private void ShowProgressPanel()
            {
            // One panel is reused while it lives. It is recreated after the load or save
            // completion disposes it.
            if ((progress == null) || (progress.IsDisposed))
                {
                // Built with the cancel button hidden, because neither worker supports cancelling.
                progress = new ProgressPanel();
                progress.CancelButton.Visible = false;
                progress.BackColor = Color.MintCream;
                Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
                }
            // Set on every call, so a panel left over from a save shows the loading text.
            progress.ProgressMessage = "Loading application settings,";
            // Brought to the front so it covers the option controls added by InitializeComponent.
            progress.BringToFront();
            }

        private void UpdateStatusLabel()
            {
            StatusText = "Configure System Nucleus settings";
            // The main status bar is updated only when this view is the active one; otherwise the
            // text stays in StatusText.
            if (MainForm.ActiveMainView == this)
                {
                MainForm.StatusLabel = StatusText;
                }
            }
        
        #region events
        // Events
        private void dbBrowseBtn_Click(object sender, EventArgs e)
            {
            // The dialog is disposed after it closes, whatever the result.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Start browsing at the current path when it exists, otherwise at the user's Personal
            // folder.
            if (!String.IsNullOrEmpty(dbCustomPathTxt.Text) && Directory.Exists(dbCustomPathTxt.Text))
                {
                fbd.SelectedPath = dbCustomPathTxt.Text;
                }
            else
                {
                // Personal is the user's documents folder, used when the box is empty or names a
                // missing folder.
                fbd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
            fbd.ShowNewFolderButton = true;
            fbd.Description = "System Nucleus Database Location";
            if (fbd.ShowDialog() == DialogResult.OK)
                {
                // Setting Text raises TextChanged, which records dbCustomPath and marks the view
                // dirty once the view is loaded and shown.
                dbCustomPathTxt.Text = fbd.SelectedPath;
                }
            fbd.Dispose();
            }

        private void dbCustomBtn_CheckedChanged(object sender, EventArgs e)
            {
            // Runs before the DataLoaded check, so during load the path box and browse button
            // still follow the button's state.
            dbCustomPathTxt.Enabled = dbCustomBtn.Checked;
            dbBrowseBtn.Enabled = dbCustomBtn.Checked;

            if (DataLoaded)
                {
                // The option counts as changed when it differs from the state at load. Example:
                // loaded on default (true); checking custom (true) gives true == true, so changed;
                // going back makes it false, so unchanged.
                if (dbUseDefaultInitialValue == dbCustomBtn.Checked)
                    {
                    dbOptionChanged = true;
                    }
                else
                    {
                    dbOptionChanged = false;
                    }
                SettingChanged();
                }
            }

        private void dbCustomPathTxt_TextChanged(object sender, EventArgs e)
            {
            // Recorded only once DataLoaded and DataShown are both true, so text set during load
            // is not taken as an edit.
            if ((DataLoaded) && (DataShown))
                {
                // Records each edit as it is typed, so the copy uses the final text. Example:
                // typing "D:\Data" leaves dbCustomPath "D:\Data".
                dbCustomPath = dbCustomPathTxt.Text;
                dbPathChanged = true;
                SettingChanged();
                }
            }
        #endregion events

        #region InitializeComponent
        /// <summary>
        /// Designer code. It reads control texts, node names and layout from resources, sets the
        /// integer Tags the handlers depend on, and binds several checkboxes and the path box to
        /// Settings.Default with OnPropertyChanged so they write through at once.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsView));
            this.optionsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.optionCategoryTreeView = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.generalPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.closeToTrayChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.dbGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dbBrowseBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dbCustomPathTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dbCustomBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.dbDefaultBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.multiInstanceWarningLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.multiInstanceChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.initialViewGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.initialViewLastActive = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.initialViewWelcome = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.initialViewLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.startMinChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.minToTrayChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.showTrayIconChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.showSplashChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.startAtLogonChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.runPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.runAsUserGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.runAsUserDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.runAsUsernameTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.runAsUserBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.runAsAddBtn = new System.Windows.Forms.ToolStripButton();
            this.runAsDeleteBtn = new System.Windows.Forms.ToolStripButton();
            this.runCmdGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.runCmdDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.runCmdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.runArgsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.runAliasColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.runBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.runCmdBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.runAsUserSaveChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.saveRunCmdChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.confirmPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.comGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.comIdentityChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.comRestartChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.comStartChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.comStopChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.comDelChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.messageGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.messageClearChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.startupGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.startupDisableChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.startupEnableChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.startupDelChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.svcStopChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcStartChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcRestartChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcPauseChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcMissingChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.processGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.processStopChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.installGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.instUninstallChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.instModChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcConfirmLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.drvrGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.drvrDisableChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.drvrRestartChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.drvrStartChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.drvrStopChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.drvrMissingChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.drvrEnableChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.loggingPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.logWriteAction = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.logActionFailChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.logActionSuccessChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.logActionErrorChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.logActionWarnChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.logActionInfoChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.logWriteActionOpenAndActivate = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.logWriteActionActivate = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.logWriteActionNone = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.logWriteActionOpen = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.logWriteActionLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.editorPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.defaultModeGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.editModeLastBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.editModeAdvBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.editModeNormalBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.inputPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.itemRightClickGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.rightClickOption3 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rightClickOption2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rightClickOption1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.sysEditPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.diskPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.saveAndCloseBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.resetBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cancelBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsSplitContainer.Panel1.SuspendLayout();
            this.optionsSplitContainer.Panel2.SuspendLayout();
            this.optionsSplitContainer.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.generalPanel)).BeginInit();
            this.generalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrp.Panel)).BeginInit();
            this.dbGrp.Panel.SuspendLayout();
            this.dbGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.initialViewGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.initialViewGrp.Panel)).BeginInit();
            this.initialViewGrp.Panel.SuspendLayout();
            this.initialViewGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runPanel)).BeginInit();
            this.runPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserGrp.Panel)).BeginInit();
            this.runAsUserGrp.Panel.SuspendLayout();
            this.runAsUserGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserBindingNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runCmdGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runCmdGrp.Panel)).BeginInit();
            this.runCmdGrp.Panel.SuspendLayout();
            this.runCmdGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runCmdDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runCmdBindingNavigator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmPanel)).BeginInit();
            this.confirmPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comGrp.Panel)).BeginInit();
            this.comGrp.Panel.SuspendLayout();
            this.comGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageGrp.Panel)).BeginInit();
            this.messageGrp.Panel.SuspendLayout();
            this.messageGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp.Panel)).BeginInit();
            this.startupGrp.Panel.SuspendLayout();
            this.startupGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svcGrp.Panel)).BeginInit();
            this.svcGrp.Panel.SuspendLayout();
            this.svcGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.processGrp.Panel)).BeginInit();
            this.processGrp.Panel.SuspendLayout();
            this.processGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.installGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installGrp.Panel)).BeginInit();
            this.installGrp.Panel.SuspendLayout();
            this.installGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drvrGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drvrGrp.Panel)).BeginInit();
            this.drvrGrp.Panel.SuspendLayout();
            this.drvrGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loggingPanel)).BeginInit();
            this.loggingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logWriteAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logWriteAction.Panel)).BeginInit();
            this.logWriteAction.Panel.SuspendLayout();
            this.logWriteAction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editorPanel)).BeginInit();
            this.editorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultModeGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultModeGrp.Panel)).BeginInit();
            this.defaultModeGrp.Panel.SuspendLayout();
            this.defaultModeGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputPanel)).BeginInit();
            this.inputPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemRightClickGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemRightClickGrp.Panel)).BeginInit();
            this.itemRightClickGrp.Panel.SuspendLayout();
            this.itemRightClickGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysEditPanel)).BeginInit();
            this.sysEditPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diskPanel)).BeginInit();
            this.diskPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // optionsSplitContainer
            // 
            resources.ApplyResources(this.optionsSplitContainer, "optionsSplitContainer");
            this.optionsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.optionsSplitContainer.Name = "optionsSplitContainer";
            // 
            // optionsSplitContainer.Panel1
            // 
            resources.ApplyResources(this.optionsSplitContainer.Panel1, "optionsSplitContainer.Panel1");
            this.optionsSplitContainer.Panel1.Controls.Add(this.splitContainer1);
            // 
            // optionsSplitContainer.Panel2
            // 
            resources.ApplyResources(this.optionsSplitContainer.Panel2, "optionsSplitContainer.Panel2");
            this.optionsSplitContainer.Panel2.Controls.Add(this.saveAndCloseBtn);
            this.optionsSplitContainer.Panel2.Controls.Add(this.resetBtn);
            this.optionsSplitContainer.Panel2.Controls.Add(this.cancelBtn);
            this.optionsSplitContainer.Panel2.Controls.Add(this.saveBtn);
            this.optionsSplitContainer.TabStop = false;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.optionCategoryTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.generalPanel);
            this.splitContainer1.Panel2.Controls.Add(this.runPanel);
            this.splitContainer1.Panel2.Controls.Add(this.confirmPanel);
            this.splitContainer1.Panel2.Controls.Add(this.loggingPanel);
            this.splitContainer1.Panel2.Controls.Add(this.editorPanel);
            this.splitContainer1.Panel2.Controls.Add(this.inputPanel);
            this.splitContainer1.Panel2.Controls.Add(this.sysEditPanel);
            this.splitContainer1.Panel2.Controls.Add(this.diskPanel);
            this.splitContainer1.TabStop = false;
            // 
            // optionCategoryTreeView
            // 
            this.optionCategoryTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.optionCategoryTreeView, "optionCategoryTreeView");
            this.optionCategoryTreeView.FullRowSelect = true;
            this.optionCategoryTreeView.ImageList = this.imageList1;
            this.optionCategoryTreeView.ItemHeight = 20;
            this.optionCategoryTreeView.Name = "optionCategoryTreeView";
            this.optionCategoryTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("optionCategoryTreeView.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("optionCategoryTreeView.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("optionCategoryTreeView.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("optionCategoryTreeView.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("optionCategoryTreeView.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("optionCategoryTreeView.Nodes5"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("optionCategoryTreeView.Nodes6")))});
            this.optionCategoryTreeView.ShowLines = false;
            this.optionCategoryTreeView.ShowPlusMinus = false;
            this.optionCategoryTreeView.ShowRootLines = false;
            this.optionCategoryTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.optionCategoryTreeView_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "bullet_go.png");
            this.imageList1.Images.SetKeyName(1, "gnome-run.png");
            this.imageList1.Images.SetKeyName(2, "accept.png");
            this.imageList1.Images.SetKeyName(3, "cog.png");
            this.imageList1.Images.SetKeyName(4, "hdd_unmount.png");
            this.imageList1.Images.SetKeyName(5, "mouse.png");
            this.imageList1.Images.SetKeyName(6, "smserver.png");
            this.imageList1.Images.SetKeyName(7, "eventLog16.png");
            // 
            // generalPanel
            // 
            resources.ApplyResources(this.generalPanel, "generalPanel");
            this.generalPanel.Controls.Add(this.closeToTrayChk);
            this.generalPanel.Controls.Add(this.dbGrp);
            this.generalPanel.Controls.Add(this.multiInstanceWarningLbl);
            this.generalPanel.Controls.Add(this.multiInstanceChk);
            this.generalPanel.Controls.Add(this.initialViewGrp);
            this.generalPanel.Controls.Add(this.startMinChk);
            this.generalPanel.Controls.Add(this.minToTrayChk);
            this.generalPanel.Controls.Add(this.showTrayIconChk);
            this.generalPanel.Controls.Add(this.showSplashChk);
            this.generalPanel.Controls.Add(this.startAtLogonChk);
            this.generalPanel.Name = "generalPanel";
            // 
            // closeToTrayChk
            // 
            this.closeToTrayChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.closeToTray;
            this.closeToTrayChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "closeToTray", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.closeToTrayChk, "closeToTrayChk");
            this.closeToTrayChk.Name = "closeToTrayChk";
            this.closeToTrayChk.Values.Text = resources.GetString("closeToTrayChk.Values.Text");
            this.closeToTrayChk.CheckedChanged += new System.EventHandler(this.PropertyBoundControl_CheckedChanged);
            // 
            // dbGrp
            // 
            resources.ApplyResources(this.dbGrp, "dbGrp");
            this.dbGrp.Name = "dbGrp";
            // 
            // dbGrp.Panel
            // 
            this.dbGrp.Panel.Controls.Add(this.dbBrowseBtn);
            this.dbGrp.Panel.Controls.Add(this.dbCustomPathTxt);
            this.dbGrp.Panel.Controls.Add(this.kryptonLabel7);
            this.dbGrp.Panel.Controls.Add(this.dbCustomBtn);
            this.dbGrp.Panel.Controls.Add(this.dbDefaultBtn);
            this.dbGrp.Values.Heading = resources.GetString("dbGrp.Values.Heading");
            this.dbGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.database_arrow;
            // 
            // dbBrowseBtn
            // 
            resources.ApplyResources(this.dbBrowseBtn, "dbBrowseBtn");
            this.dbBrowseBtn.Name = "dbBrowseBtn";
            this.dbBrowseBtn.Values.Text = resources.GetString("dbBrowseBtn.Values.Text");
            this.dbBrowseBtn.Click += new System.EventHandler(this.dbBrowseBtn_Click);
            // 
            // dbCustomPathTxt
            // 
            this.dbCustomPathTxt.DataBindings.Add(new System.Windows.Forms.Binding("Text", Drarorix.SystemNucleus.Properties.Settings.Default, "dbPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.dbCustomPathTxt, "dbCustomPathTxt");
            this.dbCustomPathTxt.Name = "dbCustomPathTxt";
            this.dbCustomPathTxt.Text = Drarorix.SystemNucleus.Properties.Settings.Default.dbPath;
            this.dbCustomPathTxt.TextChanged += new System.EventHandler(this.dbCustomPathTxt_TextChanged);
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // dbCustomBtn
            // 
            this.dbCustomBtn.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.dbCustomPath;
            this.dbCustomBtn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "dbCustomPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.dbCustomBtn, "dbCustomBtn");
            this.dbCustomBtn.Name = "dbCustomBtn";
            this.dbCustomBtn.Values.Text = resources.GetString("dbCustomBtn.Values.Text");
            this.dbCustomBtn.CheckedChanged += new System.EventHandler(this.dbCustomBtn_CheckedChanged);
            // 
            // dbDefaultBtn
            // 
            resources.ApplyResources(this.dbDefaultBtn, "dbDefaultBtn");
            this.dbDefaultBtn.Name = "dbDefaultBtn";
            this.dbDefaultBtn.Values.Text = resources.GetString("dbDefaultBtn.Values.Text");
            // 
            // multiInstanceWarningLbl
            // 
            resources.ApplyResources(this.multiInstanceWarningLbl, "multiInstanceWarningLbl");
            this.multiInstanceWarningLbl.Name = "multiInstanceWarningLbl";
            this.multiInstanceWarningLbl.Values.Text = resources.GetString("multiInstanceWarningLbl.Values.Text");
            // 
            // multiInstanceChk
            // 
            this.multiInstanceChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.multiInstance;
            this.multiInstanceChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "multiInstance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.multiInstanceChk, "multiInstanceChk");
            this.multiInstanceChk.Name = "multiInstanceChk";
            this.multiInstanceChk.Values.Text = resources.GetString("multiInstanceChk.Values.Text");
            // 
            // initialViewGrp
            // 
            resources.ApplyResources(this.initialViewGrp, "initialViewGrp");
            this.initialViewGrp.Name = "initialViewGrp";
            // 
            // initialViewGrp.Panel
            // 
            this.initialViewGrp.Panel.Controls.Add(this.initialViewLastActive);
            this.initialViewGrp.Panel.Controls.Add(this.initialViewWelcome);
            this.initialViewGrp.Panel.Controls.Add(this.initialViewLbl);
            this.initialViewGrp.Values.Heading = resources.GetString("initialViewGrp.Values.Heading");
            // 
            // initialViewLastActive
            // 
            resources.ApplyResources(this.initialViewLastActive, "initialViewLastActive");
            this.initialViewLastActive.Name = "initialViewLastActive";
            this.initialViewLastActive.Tag = "0";
            this.initialViewLastActive.Values.Text = resources.GetString("initialViewLastActive.Values.Text");
            this.initialViewLastActive.CheckedChanged += new System.EventHandler(this.initialView_CheckedChanged);
            // 
            // initialViewWelcome
            // 
            resources.ApplyResources(this.initialViewWelcome, "initialViewWelcome");
            this.initialViewWelcome.Name = "initialViewWelcome";
            this.initialViewWelcome.Tag = "1";
            this.initialViewWelcome.Values.Text = resources.GetString("initialViewWelcome.Values.Text");
            this.initialViewWelcome.CheckedChanged += new System.EventHandler(this.initialView_CheckedChanged);
            // 
            // initialViewLbl
            // 
            resources.ApplyResources(this.initialViewLbl, "initialViewLbl");
            this.initialViewLbl.Name = "initialViewLbl";
            this.initialViewLbl.Values.Text = resources.GetString("initialViewLbl.Values.Text");
            // 
            // startMinChk
            // 
            this.startMinChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.minimizeOnStart;
            this.startMinChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "minimizeOnStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.startMinChk, "startMinChk");
            this.startMinChk.Name = "startMinChk";
            this.startMinChk.Values.Text = resources.GetString("startMinChk.Values.Text");
            this.startMinChk.CheckedChanged += new System.EventHandler(this.PropertyBoundControl_CheckedChanged);
            // 
            // minToTrayChk
            // 
            this.minToTrayChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.minimizeToTray;
            this.minToTrayChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.minToTrayChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "minimizeToTray", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.minToTrayChk, "minToTrayChk");
            this.minToTrayChk.Name = "minToTrayChk";
            this.minToTrayChk.Values.Text = resources.GetString("minToTrayChk.Values.Text");
            this.minToTrayChk.CheckedChanged += new System.EventHandler(this.PropertyBoundControl_CheckedChanged);
            // 
            // showTrayIconChk
            // 
            this.showTrayIconChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.showInTray;
            this.showTrayIconChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showTrayIconChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "showInTray", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.showTrayIconChk, "showTrayIconChk");
            this.showTrayIconChk.Name = "showTrayIconChk";
            this.showTrayIconChk.Values.Text = resources.GetString("showTrayIconChk.Values.Text");
            this.showTrayIconChk.CheckedChanged += new System.EventHandler(this.showTrayIconChk_CheckedChanged);
            // 
            // showSplashChk
            // 
            this.showSplashChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.showSplashScreen;
            this.showSplashChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSplashChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "showSplashScreen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.showSplashChk, "showSplashChk");
            this.showSplashChk.Name = "showSplashChk";
            this.showSplashChk.Values.Text = resources.GetString("showSplashChk.Values.Text");
            this.showSplashChk.CheckedChanged += new System.EventHandler(this.PropertyBoundControl_CheckedChanged);
            // 
            // startAtLogonChk
            // 
            resources.ApplyResources(this.startAtLogonChk, "startAtLogonChk");
            this.startAtLogonChk.Name = "startAtLogonChk";
            this.startAtLogonChk.Values.Text = resources.GetString("startAtLogonChk.Values.Text");
            this.startAtLogonChk.CheckedChanged += new System.EventHandler(this.startAtLogonChk_CheckedChanged);
            // 
            // runPanel
            // 
            resources.ApplyResources(this.runPanel, "runPanel");
            this.runPanel.Controls.Add(this.runAsUserGrp);
            this.runPanel.Controls.Add(this.runCmdGrp);
            this.runPanel.Controls.Add(this.runAsUserSaveChk);
            this.runPanel.Controls.Add(this.saveRunCmdChk);
            this.runPanel.Name = "runPanel";
            this.runPanel.SizeChanged += new System.EventHandler(this.runPanel_SizeChanged);
            // 
            // runAsUserGrp
            // 
            resources.ApplyResources(this.runAsUserGrp, "runAsUserGrp");
            this.runAsUserGrp.Name = "runAsUserGrp";
            // 
            // runAsUserGrp.Panel
            // 
            this.runAsUserGrp.Panel.Controls.Add(this.runAsUserDataGrid);
            this.runAsUserGrp.Panel.Controls.Add(this.runAsUserBindingNavigator);
            this.runAsUserGrp.Values.Heading = resources.GetString("runAsUserGrp.Values.Heading");
            // 
            // runAsUserDataGrid
            // 
            this.runAsUserDataGrid.AllowUserToResizeRows = false;
            this.runAsUserDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.runAsUsernameTextBoxColumn});
            resources.ApplyResources(this.runAsUserDataGrid, "runAsUserDataGrid");
            this.runAsUserDataGrid.Name = "runAsUserDataGrid";
            this.runAsUserDataGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.runAsUserDataGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.runAsUserDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.runAsUserDataGrid_CellValueChanged);
            this.runAsUserDataGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.runAsUserDataGrid_RowsAdded);
            this.runAsUserDataGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.runAsUserDataGrid_RowsRemoved);
            // 
            // runAsUsernameTextBoxColumn
            // 
            this.runAsUsernameTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.runAsUsernameTextBoxColumn, "runAsUsernameTextBoxColumn");
            this.runAsUsernameTextBoxColumn.Name = "runAsUsernameTextBoxColumn";
            // 
            // runAsUserBindingNavigator
            // 
            this.runAsUserBindingNavigator.AddNewItem = this.runAsAddBtn;
            this.runAsUserBindingNavigator.CountItem = null;
            this.runAsUserBindingNavigator.DeleteItem = this.runAsDeleteBtn;
            resources.ApplyResources(this.runAsUserBindingNavigator, "runAsUserBindingNavigator");
            this.runAsUserBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.runAsUserBindingNavigator.MoveFirstItem = null;
            this.runAsUserBindingNavigator.MoveLastItem = null;
            this.runAsUserBindingNavigator.MoveNextItem = null;
            this.runAsUserBindingNavigator.MovePreviousItem = null;
            this.runAsUserBindingNavigator.Name = "runAsUserBindingNavigator";
            this.runAsUserBindingNavigator.PositionItem = null;
            // 
            // runAsAddBtn
            // 
            this.runAsAddBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runAsAddBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.add;
            this.runAsAddBtn.Name = "runAsAddBtn";
            resources.ApplyResources(this.runAsAddBtn, "runAsAddBtn");
            this.runAsAddBtn.Click += new System.EventHandler(this.runAsAddBtn_Click);
            // 
            // runAsDeleteBtn
            // 
            this.runAsDeleteBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runAsDeleteBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.runAsDeleteBtn.Name = "runAsDeleteBtn";
            resources.ApplyResources(this.runAsDeleteBtn, "runAsDeleteBtn");
            this.runAsDeleteBtn.Click += new System.EventHandler(this.runAsDeleteBtn_Click);
            // 
            // runCmdGrp
            // 
            resources.ApplyResources(this.runCmdGrp, "runCmdGrp");
            this.runCmdGrp.Name = "runCmdGrp";
            // 
            // runCmdGrp.Panel
            // 
            this.runCmdGrp.Panel.Controls.Add(this.runCmdDataGrid);
            this.runCmdGrp.Panel.Controls.Add(this.runCmdBindingNavigator);
            this.runCmdGrp.Values.Heading = resources.GetString("runCmdGrp.Values.Heading");
            // 
            // runCmdDataGrid
            // 
            // Rows are added from the navigator's Add item: typing into the grid's own new row
            // ends the program inside Mono's DataGridView.
            this.runCmdDataGrid.AllowUserToAddRows = false;
            this.runCmdDataGrid.AutoGenerateColumns = false;
            this.runCmdDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.runCmdColumn,
            this.runArgsColumn,
            this.runAliasColumn});
            this.runCmdDataGrid.DataSource = this.runBindingSource;
            resources.ApplyResources(this.runCmdDataGrid, "runCmdDataGrid");
            this.runCmdDataGrid.Name = "runCmdDataGrid";
            this.runCmdDataGrid.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.runCmdDataGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.runCmdDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.runCmdDataGrid_CellValueChanged);
            // 
            // runCmdColumn
            // 
            resources.ApplyResources(this.runCmdColumn, "runCmdColumn");
            this.runCmdColumn.Name = "runCmdColumn";
            // 
            // runArgsColumn
            // 
            resources.ApplyResources(this.runArgsColumn, "runArgsColumn");
            this.runArgsColumn.Name = "runArgsColumn";
            // 
            // runAliasColumn
            // 
            resources.ApplyResources(this.runAliasColumn, "runAliasColumn");
            this.runAliasColumn.Name = "runAliasColumn";
            // 
            // runBindingSource
            // 
            this.runBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.runBindingSource_ListChanged);
            // 
            // runCmdBindingNavigator
            // 
            this.runCmdBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.runCmdBindingNavigator.BindingSource = this.runBindingSource;
            this.runCmdBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            // The delete item removes the selected rows in its own Click handler, not the current one.
            this.runCmdBindingNavigator.DeleteItem = null;
            this.runCmdBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
            resources.ApplyResources(this.runCmdBindingNavigator, "runCmdBindingNavigator");
            this.runCmdBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.runCmdBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.runCmdBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.runCmdBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.runCmdBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.runCmdBindingNavigator.Name = "runCmdBindingNavigator";
            this.runCmdBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.add;
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            resources.ApplyResources(this.bindingNavigatorAddNewItem, "bindingNavigatorAddNewItem");
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_first;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_last;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_forward;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_back;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // runAsUserSaveChk
            // 
            resources.ApplyResources(this.runAsUserSaveChk, "runAsUserSaveChk");
            this.runAsUserSaveChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.runasUserAutoSave;
            this.runAsUserSaveChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.runAsUserSaveChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "runasUserAutoSave", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.runAsUserSaveChk.Name = "runAsUserSaveChk";
            this.runAsUserSaveChk.Values.Text = resources.GetString("runAsUserSaveChk.Values.Text");
            this.runAsUserSaveChk.CheckedChanged += new System.EventHandler(this.runAsUserSaveChk_CheckedChanged);
            // 
            // saveRunCmdChk
            // 
            this.saveRunCmdChk.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.runAutoSave;
            this.saveRunCmdChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveRunCmdChk.DataBindings.Add(new System.Windows.Forms.Binding("Checked", Drarorix.SystemNucleus.Properties.Settings.Default, "runAutoSave", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.saveRunCmdChk, "saveRunCmdChk");
            this.saveRunCmdChk.Name = "saveRunCmdChk";
            this.saveRunCmdChk.Values.Text = resources.GetString("saveRunCmdChk.Values.Text");
            this.saveRunCmdChk.CheckedChanged += new System.EventHandler(this.saveRunCmdChk_CheckedChanged);
            // 
            // confirmPanel
            // 
            resources.ApplyResources(this.confirmPanel, "confirmPanel");
            this.confirmPanel.Controls.Add(this.comGrp);
            this.confirmPanel.Controls.Add(this.messageGrp);
            this.confirmPanel.Controls.Add(this.startupGrp);
            this.confirmPanel.Controls.Add(this.svcGrp);
            this.confirmPanel.Controls.Add(this.processGrp);
            this.confirmPanel.Controls.Add(this.installGrp);
            this.confirmPanel.Controls.Add(this.svcConfirmLbl);
            this.confirmPanel.Controls.Add(this.drvrGrp);
            this.confirmPanel.Name = "confirmPanel";
            // 
            // comGrp
            // 
            resources.ApplyResources(this.comGrp, "comGrp");
            this.comGrp.Name = "comGrp";
            // 
            // comGrp.Panel
            // 
            this.comGrp.Panel.Controls.Add(this.comIdentityChk);
            this.comGrp.Panel.Controls.Add(this.comRestartChk);
            this.comGrp.Panel.Controls.Add(this.comStartChk);
            this.comGrp.Panel.Controls.Add(this.comStopChk);
            this.comGrp.Panel.Controls.Add(this.comDelChk);
            this.comGrp.Values.Heading = resources.GetString("comGrp.Values.Heading");
            this.comGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.com_apps16;
            // 
            // comIdentityChk
            // 
            resources.ApplyResources(this.comIdentityChk, "comIdentityChk");
            this.comIdentityChk.Name = "comIdentityChk";
            this.comIdentityChk.Tag = "23";
            this.comIdentityChk.Values.Text = resources.GetString("comIdentityChk.Values.Text");
            this.comIdentityChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // comRestartChk
            // 
            resources.ApplyResources(this.comRestartChk, "comRestartChk");
            this.comRestartChk.Name = "comRestartChk";
            this.comRestartChk.Tag = "21";
            this.comRestartChk.Values.Text = resources.GetString("comRestartChk.Values.Text");
            this.comRestartChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // comStartChk
            // 
            resources.ApplyResources(this.comStartChk, "comStartChk");
            this.comStartChk.Name = "comStartChk";
            this.comStartChk.Tag = "20";
            this.comStartChk.Values.Text = resources.GetString("comStartChk.Values.Text");
            this.comStartChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // comStopChk
            // 
            resources.ApplyResources(this.comStopChk, "comStopChk");
            this.comStopChk.Name = "comStopChk";
            this.comStopChk.Tag = "19";
            this.comStopChk.Values.Text = resources.GetString("comStopChk.Values.Text");
            this.comStopChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // comDelChk
            // 
            resources.ApplyResources(this.comDelChk, "comDelChk");
            this.comDelChk.Name = "comDelChk";
            this.comDelChk.Tag = "22";
            this.comDelChk.Values.Text = resources.GetString("comDelChk.Values.Text");
            this.comDelChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // messageGrp
            // 
            resources.ApplyResources(this.messageGrp, "messageGrp");
            this.messageGrp.Name = "messageGrp";
            // 
            // messageGrp.Panel
            // 
            this.messageGrp.Panel.Controls.Add(this.messageClearChk);
            this.messageGrp.Values.Heading = resources.GetString("messageGrp.Values.Heading");
            this.messageGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.table_gear;
            // 
            // messageClearChk
            // 
            resources.ApplyResources(this.messageClearChk, "messageClearChk");
            this.messageClearChk.Name = "messageClearChk";
            this.messageClearChk.Tag = "18";
            this.messageClearChk.Values.Text = resources.GetString("messageClearChk.Values.Text");
            this.messageClearChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // startupGrp
            // 
            resources.ApplyResources(this.startupGrp, "startupGrp");
            this.startupGrp.Name = "startupGrp";
            // 
            // startupGrp.Panel
            // 
            this.startupGrp.Panel.Controls.Add(this.startupDisableChk);
            this.startupGrp.Panel.Controls.Add(this.startupEnableChk);
            this.startupGrp.Panel.Controls.Add(this.startupDelChk);
            this.startupGrp.Values.Heading = resources.GetString("startupGrp.Values.Heading");
            this.startupGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.startup162;
            // 
            // startupDisableChk
            // 
            resources.ApplyResources(this.startupDisableChk, "startupDisableChk");
            this.startupDisableChk.Name = "startupDisableChk";
            this.startupDisableChk.Tag = "5";
            this.startupDisableChk.Values.Text = resources.GetString("startupDisableChk.Values.Text");
            this.startupDisableChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // startupEnableChk
            // 
            resources.ApplyResources(this.startupEnableChk, "startupEnableChk");
            this.startupEnableChk.Name = "startupEnableChk";
            this.startupEnableChk.Tag = "7";
            this.startupEnableChk.Values.Text = resources.GetString("startupEnableChk.Values.Text");
            this.startupEnableChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // startupDelChk
            // 
            resources.ApplyResources(this.startupDelChk, "startupDelChk");
            this.startupDelChk.Name = "startupDelChk";
            this.startupDelChk.Tag = "6";
            this.startupDelChk.Values.Text = resources.GetString("startupDelChk.Values.Text");
            this.startupDelChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // svcGrp
            // 
            resources.ApplyResources(this.svcGrp, "svcGrp");
            this.svcGrp.Name = "svcGrp";
            // 
            // svcGrp.Panel
            // 
            this.svcGrp.Panel.Controls.Add(this.svcStopChk);
            this.svcGrp.Panel.Controls.Add(this.svcStartChk);
            this.svcGrp.Panel.Controls.Add(this.svcRestartChk);
            this.svcGrp.Panel.Controls.Add(this.svcPauseChk);
            this.svcGrp.Panel.Controls.Add(this.svcMissingChk);
            this.svcGrp.Values.Heading = resources.GetString("svcGrp.Values.Heading");
            this.svcGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.services16;
            // 
            // svcStopChk
            // 
            resources.ApplyResources(this.svcStopChk, "svcStopChk");
            this.svcStopChk.Name = "svcStopChk";
            this.svcStopChk.Tag = "0";
            this.svcStopChk.Values.Text = resources.GetString("svcStopChk.Values.Text");
            this.svcStopChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // svcStartChk
            // 
            resources.ApplyResources(this.svcStartChk, "svcStartChk");
            this.svcStartChk.Name = "svcStartChk";
            this.svcStartChk.Tag = "1";
            this.svcStartChk.Values.Text = resources.GetString("svcStartChk.Values.Text");
            this.svcStartChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // svcRestartChk
            // 
            resources.ApplyResources(this.svcRestartChk, "svcRestartChk");
            this.svcRestartChk.Name = "svcRestartChk";
            this.svcRestartChk.Tag = "2";
            this.svcRestartChk.Values.Text = resources.GetString("svcRestartChk.Values.Text");
            this.svcRestartChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // svcPauseChk
            // 
            resources.ApplyResources(this.svcPauseChk, "svcPauseChk");
            this.svcPauseChk.Name = "svcPauseChk";
            this.svcPauseChk.Tag = "3";
            this.svcPauseChk.Values.Text = resources.GetString("svcPauseChk.Values.Text");
            this.svcPauseChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // svcMissingChk
            // 
            resources.ApplyResources(this.svcMissingChk, "svcMissingChk");
            this.svcMissingChk.Name = "svcMissingChk";
            this.svcMissingChk.Tag = "4";
            this.svcMissingChk.Values.Text = resources.GetString("svcMissingChk.Values.Text");
            this.svcMissingChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // processGrp
            // 
            resources.ApplyResources(this.processGrp, "processGrp");
            this.processGrp.Name = "processGrp";
            // 
            // processGrp.Panel
            // 
            this.processGrp.Panel.Controls.Add(this.processStopChk);
            this.processGrp.Values.Heading = resources.GetString("processGrp.Values.Heading");
            this.processGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.processes;
            // 
            // processStopChk
            // 
            resources.ApplyResources(this.processStopChk, "processStopChk");
            this.processStopChk.Name = "processStopChk";
            this.processStopChk.Tag = "17";
            this.processStopChk.Values.Text = resources.GetString("processStopChk.Values.Text");
            this.processStopChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // installGrp
            // 
            resources.ApplyResources(this.installGrp, "installGrp");
            this.installGrp.Name = "installGrp";
            // 
            // installGrp.Panel
            // 
            this.installGrp.Panel.Controls.Add(this.instUninstallChk);
            this.installGrp.Panel.Controls.Add(this.instModChk);
            this.installGrp.Values.Heading = resources.GetString("installGrp.Values.Heading");
            this.installGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.install;
            // 
            // instUninstallChk
            // 
            resources.ApplyResources(this.instUninstallChk, "instUninstallChk");
            this.instUninstallChk.Name = "instUninstallChk";
            this.instUninstallChk.Tag = "15";
            this.instUninstallChk.Values.Text = resources.GetString("instUninstallChk.Values.Text");
            this.instUninstallChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // instModChk
            // 
            resources.ApplyResources(this.instModChk, "instModChk");
            this.instModChk.Name = "instModChk";
            this.instModChk.Tag = "14";
            this.instModChk.Values.Text = resources.GetString("instModChk.Values.Text");
            this.instModChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // svcConfirmLbl
            // 
            resources.ApplyResources(this.svcConfirmLbl, "svcConfirmLbl");
            this.svcConfirmLbl.Name = "svcConfirmLbl";
            this.svcConfirmLbl.TabStop = false;
            this.svcConfirmLbl.Values.Text = resources.GetString("svcConfirmLbl.Values.Text");
            // 
            // drvrGrp
            // 
            resources.ApplyResources(this.drvrGrp, "drvrGrp");
            this.drvrGrp.Name = "drvrGrp";
            // 
            // drvrGrp.Panel
            // 
            this.drvrGrp.Panel.Controls.Add(this.drvrDisableChk);
            this.drvrGrp.Panel.Controls.Add(this.drvrRestartChk);
            this.drvrGrp.Panel.Controls.Add(this.drvrStartChk);
            this.drvrGrp.Panel.Controls.Add(this.drvrStopChk);
            this.drvrGrp.Panel.Controls.Add(this.drvrMissingChk);
            this.drvrGrp.Panel.Controls.Add(this.drvrEnableChk);
            this.drvrGrp.Values.Heading = resources.GetString("drvrGrp.Values.Heading");
            this.drvrGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.driver;
            // 
            // drvrDisableChk
            // 
            resources.ApplyResources(this.drvrDisableChk, "drvrDisableChk");
            this.drvrDisableChk.Name = "drvrDisableChk";
            this.drvrDisableChk.Tag = "10";
            this.drvrDisableChk.Values.Text = resources.GetString("drvrDisableChk.Values.Text");
            this.drvrDisableChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // drvrRestartChk
            // 
            resources.ApplyResources(this.drvrRestartChk, "drvrRestartChk");
            this.drvrRestartChk.Name = "drvrRestartChk";
            this.drvrRestartChk.Tag = "13";
            this.drvrRestartChk.Values.Text = resources.GetString("drvrRestartChk.Values.Text");
            this.drvrRestartChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // drvrStartChk
            // 
            resources.ApplyResources(this.drvrStartChk, "drvrStartChk");
            this.drvrStartChk.Name = "drvrStartChk";
            this.drvrStartChk.Tag = "9";
            this.drvrStartChk.Values.Text = resources.GetString("drvrStartChk.Values.Text");
            this.drvrStartChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // drvrStopChk
            // 
            resources.ApplyResources(this.drvrStopChk, "drvrStopChk");
            this.drvrStopChk.Name = "drvrStopChk";
            this.drvrStopChk.Tag = "8";
            this.drvrStopChk.Values.Text = resources.GetString("drvrStopChk.Values.Text");
            this.drvrStopChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // drvrMissingChk
            // 
            resources.ApplyResources(this.drvrMissingChk, "drvrMissingChk");
            this.drvrMissingChk.Name = "drvrMissingChk";
            this.drvrMissingChk.Tag = "12";
            this.drvrMissingChk.Values.Text = resources.GetString("drvrMissingChk.Values.Text");
            this.drvrMissingChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // drvrEnableChk
            // 
            resources.ApplyResources(this.drvrEnableChk, "drvrEnableChk");
            this.drvrEnableChk.Name = "drvrEnableChk";
            this.drvrEnableChk.Tag = "11";
            this.drvrEnableChk.Values.Text = resources.GetString("drvrEnableChk.Values.Text");
            this.drvrEnableChk.CheckedChanged += new System.EventHandler(this.confirmationChk_CheckedChanged);
            // 
            // loggingPanel
            // 
            resources.ApplyResources(this.loggingPanel, "loggingPanel");
            this.loggingPanel.Controls.Add(this.logWriteAction);
            this.loggingPanel.Name = "loggingPanel";
            // 
            // logWriteAction
            // 
            resources.ApplyResources(this.logWriteAction, "logWriteAction");
            this.logWriteAction.Name = "logWriteAction";
            // 
            // logWriteAction.Panel
            // 
            this.logWriteAction.Panel.Controls.Add(this.logActionFailChk);
            this.logWriteAction.Panel.Controls.Add(this.logActionSuccessChk);
            this.logWriteAction.Panel.Controls.Add(this.logActionErrorChk);
            this.logWriteAction.Panel.Controls.Add(this.logActionWarnChk);
            this.logWriteAction.Panel.Controls.Add(this.logActionInfoChk);
            this.logWriteAction.Panel.Controls.Add(this.kryptonLabel4);
            this.logWriteAction.Panel.Controls.Add(this.logWriteActionOpenAndActivate);
            this.logWriteAction.Panel.Controls.Add(this.logWriteActionActivate);
            this.logWriteAction.Panel.Controls.Add(this.logWriteActionNone);
            this.logWriteAction.Panel.Controls.Add(this.logWriteActionOpen);
            this.logWriteAction.Panel.Controls.Add(this.logWriteActionLbl);
            this.logWriteAction.Values.Heading = resources.GetString("logWriteAction.Values.Heading");
            // 
            // logActionFailChk
            // 
            resources.ApplyResources(this.logActionFailChk, "logActionFailChk");
            this.logActionFailChk.Name = "logActionFailChk";
            this.logActionFailChk.Tag = "16";
            this.logActionFailChk.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources._lock;
            this.logActionFailChk.Values.Text = resources.GetString("logActionFailChk.Values.Text");
            this.logActionFailChk.CheckedChanged += new System.EventHandler(this.logActionEntryChk_CheckedChanged);
            // 
            // logActionSuccessChk
            // 
            resources.ApplyResources(this.logActionSuccessChk, "logActionSuccessChk");
            this.logActionSuccessChk.Name = "logActionSuccessChk";
            this.logActionSuccessChk.Tag = "8";
            this.logActionSuccessChk.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.key16;
            this.logActionSuccessChk.Values.Text = resources.GetString("logActionSuccessChk.Values.Text");
            this.logActionSuccessChk.CheckedChanged += new System.EventHandler(this.logActionEntryChk_CheckedChanged);
            // 
            // logActionErrorChk
            // 
            resources.ApplyResources(this.logActionErrorChk, "logActionErrorChk");
            this.logActionErrorChk.Name = "logActionErrorChk";
            this.logActionErrorChk.Tag = "4";
            this.logActionErrorChk.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            this.logActionErrorChk.Values.Text = resources.GetString("logActionErrorChk.Values.Text");
            this.logActionErrorChk.CheckedChanged += new System.EventHandler(this.logActionEntryChk_CheckedChanged);
            // 
            // logActionWarnChk
            // 
            resources.ApplyResources(this.logActionWarnChk, "logActionWarnChk");
            this.logActionWarnChk.Name = "logActionWarnChk";
            this.logActionWarnChk.Tag = "2";
            this.logActionWarnChk.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.warning;
            this.logActionWarnChk.Values.Text = resources.GetString("logActionWarnChk.Values.Text");
            this.logActionWarnChk.CheckedChanged += new System.EventHandler(this.logActionEntryChk_CheckedChanged);
            // 
            // logActionInfoChk
            // 
            resources.ApplyResources(this.logActionInfoChk, "logActionInfoChk");
            this.logActionInfoChk.Name = "logActionInfoChk";
            this.logActionInfoChk.Tag = "1";
            this.logActionInfoChk.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.information;
            this.logActionInfoChk.Values.Text = resources.GetString("logActionInfoChk.Values.Text");
            this.logActionInfoChk.CheckedChanged += new System.EventHandler(this.logActionEntryChk_CheckedChanged);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.TabStop = false;
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // logWriteActionOpenAndActivate
            // 
            resources.ApplyResources(this.logWriteActionOpenAndActivate, "logWriteActionOpenAndActivate");
            this.logWriteActionOpenAndActivate.Name = "logWriteActionOpenAndActivate";
            this.logWriteActionOpenAndActivate.Tag = "3";
            this.logWriteActionOpenAndActivate.Values.Text = resources.GetString("logWriteActionOpenAndActivate.Values.Text");
            this.logWriteActionOpenAndActivate.CheckedChanged += new System.EventHandler(this.logWriteAction_CheckedChanged);
            // 
            // logWriteActionActivate
            // 
            resources.ApplyResources(this.logWriteActionActivate, "logWriteActionActivate");
            this.logWriteActionActivate.Name = "logWriteActionActivate";
            this.logWriteActionActivate.Tag = "2";
            this.logWriteActionActivate.Values.Text = resources.GetString("logWriteActionActivate.Values.Text");
            this.logWriteActionActivate.CheckedChanged += new System.EventHandler(this.logWriteAction_CheckedChanged);
            // 
            // logWriteActionNone
            // 
            resources.ApplyResources(this.logWriteActionNone, "logWriteActionNone");
            this.logWriteActionNone.Name = "logWriteActionNone";
            this.logWriteActionNone.Tag = "0";
            this.logWriteActionNone.Values.Text = resources.GetString("logWriteActionNone.Values.Text");
            this.logWriteActionNone.CheckedChanged += new System.EventHandler(this.logWriteAction_CheckedChanged);
            // 
            // logWriteActionOpen
            // 
            resources.ApplyResources(this.logWriteActionOpen, "logWriteActionOpen");
            this.logWriteActionOpen.Name = "logWriteActionOpen";
            this.logWriteActionOpen.Tag = "1";
            this.logWriteActionOpen.Values.Text = resources.GetString("logWriteActionOpen.Values.Text");
            this.logWriteActionOpen.CheckedChanged += new System.EventHandler(this.logWriteAction_CheckedChanged);
            // 
            // logWriteActionLbl
            // 
            resources.ApplyResources(this.logWriteActionLbl, "logWriteActionLbl");
            this.logWriteActionLbl.Name = "logWriteActionLbl";
            this.logWriteActionLbl.TabStop = false;
            this.logWriteActionLbl.Values.Text = resources.GetString("logWriteActionLbl.Values.Text");
            // 
            // editorPanel
            // 
            resources.ApplyResources(this.editorPanel, "editorPanel");
            this.editorPanel.Controls.Add(this.defaultModeGrp);
            this.editorPanel.Name = "editorPanel";
            // 
            // defaultModeGrp
            // 
            resources.ApplyResources(this.defaultModeGrp, "defaultModeGrp");
            this.defaultModeGrp.Name = "defaultModeGrp";
            // 
            // defaultModeGrp.Panel
            // 
            this.defaultModeGrp.Panel.Controls.Add(this.editModeLastBtn);
            this.defaultModeGrp.Panel.Controls.Add(this.kryptonLabel3);
            this.defaultModeGrp.Panel.Controls.Add(this.editModeAdvBtn);
            this.defaultModeGrp.Panel.Controls.Add(this.kryptonLabel2);
            this.defaultModeGrp.Panel.Controls.Add(this.editModeNormalBtn);
            this.defaultModeGrp.Panel.Controls.Add(this.kryptonLabel1);
            this.defaultModeGrp.Values.Heading = resources.GetString("defaultModeGrp.Values.Heading");
            // 
            // editModeLastBtn
            // 
            this.editModeLastBtn.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            resources.ApplyResources(this.editModeLastBtn, "editModeLastBtn");
            this.editModeLastBtn.Name = "editModeLastBtn";
            this.editModeLastBtn.Values.Text = resources.GetString("editModeLastBtn.Values.Text");
            this.editModeLastBtn.CheckedChanged += new System.EventHandler(this.editModeLastBtn_CheckedChanged);
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.TabStop = false;
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // editModeAdvBtn
            // 
            this.editModeAdvBtn.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            resources.ApplyResources(this.editModeAdvBtn, "editModeAdvBtn");
            this.editModeAdvBtn.Name = "editModeAdvBtn";
            this.editModeAdvBtn.Values.Text = resources.GetString("editModeAdvBtn.Values.Text");
            this.editModeAdvBtn.CheckedChanged += new System.EventHandler(this.editModeAdvBtn_CheckedChanged);
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.TabStop = false;
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // editModeNormalBtn
            // 
            this.editModeNormalBtn.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
            resources.ApplyResources(this.editModeNormalBtn, "editModeNormalBtn");
            this.editModeNormalBtn.Name = "editModeNormalBtn";
            this.editModeNormalBtn.Values.Text = resources.GetString("editModeNormalBtn.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.TabStop = false;
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // inputPanel
            // 
            resources.ApplyResources(this.inputPanel, "inputPanel");
            this.inputPanel.Controls.Add(this.itemRightClickGrp);
            this.inputPanel.Name = "inputPanel";
            // 
            // itemRightClickGrp
            // 
            resources.ApplyResources(this.itemRightClickGrp, "itemRightClickGrp");
            this.itemRightClickGrp.Name = "itemRightClickGrp";
            // 
            // itemRightClickGrp.Panel
            // 
            this.itemRightClickGrp.Panel.Controls.Add(this.rightClickOption3);
            this.itemRightClickGrp.Panel.Controls.Add(this.rightClickOption2);
            this.itemRightClickGrp.Panel.Controls.Add(this.rightClickOption1);
            this.itemRightClickGrp.Panel.Controls.Add(this.kryptonTextBox1);
            this.itemRightClickGrp.Values.Heading = resources.GetString("itemRightClickGrp.Values.Heading");
            // 
            // rightClickOption3
            // 
            resources.ApplyResources(this.rightClickOption3, "rightClickOption3");
            this.rightClickOption3.Name = "rightClickOption3";
            this.rightClickOption3.Tag = "2";
            this.rightClickOption3.Values.Text = resources.GetString("rightClickOption3.Values.Text");
            this.rightClickOption3.CheckedChanged += new System.EventHandler(this.rightClickOption_CheckedChanged);
            // 
            // rightClickOption2
            // 
            resources.ApplyResources(this.rightClickOption2, "rightClickOption2");
            this.rightClickOption2.Name = "rightClickOption2";
            this.rightClickOption2.Tag = "1";
            this.rightClickOption2.Values.Text = resources.GetString("rightClickOption2.Values.Text");
            this.rightClickOption2.CheckedChanged += new System.EventHandler(this.rightClickOption_CheckedChanged);
            // 
            // rightClickOption1
            // 
            resources.ApplyResources(this.rightClickOption1, "rightClickOption1");
            this.rightClickOption1.Name = "rightClickOption1";
            this.rightClickOption1.Tag = "0";
            this.rightClickOption1.Values.Text = resources.GetString("rightClickOption1.Values.Text");
            this.rightClickOption1.CheckedChanged += new System.EventHandler(this.rightClickOption_CheckedChanged);
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.ReadOnly = true;
            this.kryptonTextBox1.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonTextBox1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonTextBox1.StateCommon.Content.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // sysEditPanel
            // 
            resources.ApplyResources(this.sysEditPanel, "sysEditPanel");
            this.sysEditPanel.Controls.Add(this.kryptonLabel6);
            this.sysEditPanel.Name = "sysEditPanel";
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // diskPanel
            // 
            resources.ApplyResources(this.diskPanel, "diskPanel");
            this.diskPanel.Controls.Add(this.kryptonLabel5);
            this.diskPanel.Name = "diskPanel";
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // saveAndCloseBtn
            // 
            resources.ApplyResources(this.saveAndCloseBtn, "saveAndCloseBtn");
            this.saveAndCloseBtn.Name = "saveAndCloseBtn";
            this.saveAndCloseBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.saveAndCloseBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk;
            this.saveAndCloseBtn.Values.Text = resources.GetString("saveAndCloseBtn.Values.Text");
            this.saveAndCloseBtn.Click += new System.EventHandler(this.saveAndCloseBtn_Click);
            // 
            // resetBtn
            // 
            resources.ApplyResources(this.resetBtn, "resetBtn");
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.resetBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.view_refresh;
            this.resetBtn.Values.Text = resources.GetString("resetBtn.Values.Text");
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.cancelBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            this.cancelBtn.Values.Text = resources.GetString("cancelBtn.Values.Text");
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // saveBtn
            // 
            resources.ApplyResources(this.saveBtn, "saveBtn");
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.saveBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk;
            this.saveBtn.Values.Text = resources.GetString("saveBtn.Values.Text");
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // OptionsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.optionsSplitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OptionsView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OptionsView_Load);
            this.Shown += new System.EventHandler(this.OptionsView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsView_FormClosing);
            this.optionsSplitContainer.Panel1.ResumeLayout(false);
            this.optionsSplitContainer.Panel2.ResumeLayout(false);
            this.optionsSplitContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.generalPanel)).EndInit();
            this.generalPanel.ResumeLayout(false);
            this.generalPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrp.Panel)).EndInit();
            this.dbGrp.Panel.ResumeLayout(false);
            this.dbGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbGrp)).EndInit();
            this.dbGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.initialViewGrp.Panel)).EndInit();
            this.initialViewGrp.Panel.ResumeLayout(false);
            this.initialViewGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.initialViewGrp)).EndInit();
            this.initialViewGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.runPanel)).EndInit();
            this.runPanel.ResumeLayout(false);
            this.runPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserGrp.Panel)).EndInit();
            this.runAsUserGrp.Panel.ResumeLayout(false);
            this.runAsUserGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserGrp)).EndInit();
            this.runAsUserGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runAsUserBindingNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runCmdGrp.Panel)).EndInit();
            this.runCmdGrp.Panel.ResumeLayout(false);
            this.runCmdGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.runCmdGrp)).EndInit();
            this.runCmdGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.runCmdDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runCmdBindingNavigator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmPanel)).EndInit();
            this.confirmPanel.ResumeLayout(false);
            this.confirmPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comGrp.Panel)).EndInit();
            this.comGrp.Panel.ResumeLayout(false);
            this.comGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comGrp)).EndInit();
            this.comGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.messageGrp.Panel)).EndInit();
            this.messageGrp.Panel.ResumeLayout(false);
            this.messageGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageGrp)).EndInit();
            this.messageGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp.Panel)).EndInit();
            this.startupGrp.Panel.ResumeLayout(false);
            this.startupGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp)).EndInit();
            this.startupGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svcGrp.Panel)).EndInit();
            this.svcGrp.Panel.ResumeLayout(false);
            this.svcGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcGrp)).EndInit();
            this.svcGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.processGrp.Panel)).EndInit();
            this.processGrp.Panel.ResumeLayout(false);
            this.processGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.processGrp)).EndInit();
            this.processGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.installGrp.Panel)).EndInit();
            this.installGrp.Panel.ResumeLayout(false);
            this.installGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.installGrp)).EndInit();
            this.installGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drvrGrp.Panel)).EndInit();
            this.drvrGrp.Panel.ResumeLayout(false);
            this.drvrGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drvrGrp)).EndInit();
            this.drvrGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.loggingPanel)).EndInit();
            this.loggingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logWriteAction.Panel)).EndInit();
            this.logWriteAction.Panel.ResumeLayout(false);
            this.logWriteAction.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logWriteAction)).EndInit();
            this.logWriteAction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editorPanel)).EndInit();
            this.editorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.defaultModeGrp.Panel)).EndInit();
            this.defaultModeGrp.Panel.ResumeLayout(false);
            this.defaultModeGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.defaultModeGrp)).EndInit();
            this.defaultModeGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputPanel)).EndInit();
            this.inputPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemRightClickGrp.Panel)).EndInit();
            this.itemRightClickGrp.Panel.ResumeLayout(false);
            this.itemRightClickGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemRightClickGrp)).EndInit();
            this.itemRightClickGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sysEditPanel)).EndInit();
            this.sysEditPanel.ResumeLayout(false);
            this.sysEditPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diskPanel)).EndInit();
            this.diskPanel.ResumeLayout(false);
            this.diskPanel.PerformLayout();
            this.ResumeLayout(false);

            }
        #endregion
        #endregion DatabaseSettings

        #endregion Methods
        }
    }
