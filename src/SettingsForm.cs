/*
 * Modal settings dialog that edits working objects taken from Clone() of the service's desktop and
 * practitioner settings, and saves them only when OK passes every check. Startup runs from the
 * Load event. It fills the controls, resolves any saved practice token, and hides controls or the
 * practitioner tab according to the running application. Click and worker handlers route their
 * work through FormUtilities.Execute. The practitioner list is fetched on a BackgroundWorker when
 * the drop-down opens, until a non-empty list arrives. OK calls UpdateSettings, which confirms
 * practice or practitioner changes, copies control values back and saves; a false result keeps the
 * dialog open, while Cancel closes it without saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using LanraTec.Common.Enumerations;
using LanraTec.Common.Encryption;
using LanraTec.Common.Services;
using LanraTec.Common.Settings;
using LanraTec.Data.Core;
using LanraTec.Data.Data;
using LanraTec.Models;
using LanraTec.Models.Enumerations;

namespace LanraTec.Forms
{
    public sealed class SettingsForm : MetroForm
    {
        /// <summary>
        /// Practice resolved from the token by CheckPracticeToken; it stays null until a token
        /// resolves, and UpdateSettings treats null or Id 0 as no practice chosen.
        /// </summary>
        PracticeModel _practice;
        /// <summary>
        /// Set only after a non-empty fetch, so an empty result lets the next drop-down try again,
        /// while a filled list is never fetched twice.
        /// </summary>
        bool _loadedPractitioners;
        /// <summary>
        /// Working object from Clone(); controls and handlers write here, and it is stored only
        /// through SaveSettings at the end of UpdateSettings.
        /// </summary>
        DesktopSettings _desktopSettings;
        /// <summary>
        /// Assigned only when the application is Desktop; it stays null otherwise, which makes
        /// AddPractitioners and UpdateSettings skip all practitioner work.
        /// </summary>
        PractitionerSettings _practitionerSettings;
        private readonly ApplicationServices _services;

        IContainer components;
        MetroButton CloseButton;
        MetroLabel PracticeNameLabel;
        MetroLabel EnvironmentLabel;
        MetroComboBox EnvironmentComboBox;
        MetroLabel TimeoutLabel;
        NumericUpDown TimeoutNumericUpDown;
        MetroButton OkButton;
        MetroLabel SecondsLabel;
        MetroTextBox PracticeSoftwareTextbox;
        MetroLabel PracticeSoftwareLabel;
        MetroLabel PractitionerLabel;
        MetroComboBox PractitionerComboBox;
        BackgroundWorker PracticesBackgroundWorker;
        BackgroundWorker PractitionersBackgroundWorker;
        MetroLabel PromptsAndAlertsLabel;
        MetroCheckBox AlertsPlaySoundCheckBox;
        MetroCheckBox AlertsPopToFrontCheckBox;
        MetroTabControl SettingsTabControl;
        MetroTabPage PracticeTabPage;
        MetroTabPage AdvancedTabPage;
        MetroTabPage PractitionerTabPage;
        MetroCheckBox TelemetryCheckBox;
        MetroLabel TelemetryLabel;
        MetroLabel EulaMetroLabel;
        LinkLabel EulaLinkLabel;
        MetroLabel PracticeTokenLabel;
        MetroTextBox PracticeNameTextBox;
        MetroTextBox PracticeTokenTextBox;
        MetroButton PracticeTextBoxButton;
        MetroButton SelectHL7FolderButton;
        MetroTextBox HL7ImportFolderTextBox;
        MetroLabel HL7ImportFolderLabel;
        MetroTabPage ConnectionTabPage;
        MetroButton SelectServerButton;
        MetroButton TestApiButton;
        NumericUpDown ApiNumericUpDown;
        MetroLabel ApiPortLabel;
        MetroTextBox ApiServerTextBox;
        MetroLabel ApiServerLabel;
        MetroButton DatabaseButton;
        MetroButton BestPracticeThirdPartyButton;
        MetroRadioButton ConnectDatabaseRadioButton;
        MetroRadioButton ConnectApiRadioButton;
        MetroLabel ConnectionLabel;
        MetroLabel ApiWarningLabel;

        /// <summary>
        /// Leaves _services null, so Startup, which reads it on Load, depends on the other
        /// constructor being used.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
        }

        public SettingsForm(ApplicationServices services)
        {
            _services = services;
            InitializeComponent();
        }

        void BestPracticeThirdPartyButtonClick(object sender, EventArgs e)
        {
            FormUtilities.Execute(this, EnableBestPracticeThirdPartySupport, true, _services);
        }

        void DatabaseButtonClick(object sender, EventArgs e)
        {
            FormUtilities.Execute(this, ShowDatabase, true, _services);
        }

        void EulaLinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormUtilities.Execute(this, () => System.Diagnostics.Process.Start(Common.Constants.Web.EulaUrl), true, _services);
        }

        void PracticeTokenButtonClicked(object sender, EventArgs e)
        {
            // The bool result is dropped here; CheckPracticeToken reports each failure through its
            // own message box.
            FormUtilities.Execute(this, () => CheckPracticeToken(), true, _services);
        }

        void OkButtonClick(object sender, EventArgs e)
        {
            FormUtilities.Execute(this, () =>
            {
                // OkButton carries DialogResult OK, which would close the form after this click;
                // resetting it to None keeps the dialog open whenever UpdateSettings refuses.
                if (!UpdateSettings())
                    DialogResult = DialogResult.None;
            }, true, _services);
        }

        void PractitionersBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the list travels through e.Result to the completed
            // handler, which runs on the UI thread where the combo box can be touched.
            FormUtilities.Execute(this, () => e.Result = _services.Desktop.Value.GetPractitioners(), true, _services);
        }

        void PractitionersBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormUtilities.Execute(this, () => AddPractitioners(e), true, _services);
        }

        void PractitionerComboBoxDropDown(object sender, EventArgs e)
        {
            // Avoids a second fetch once the list is filled or while one is running, since
            // RunWorkerAsync throws on a busy worker.
            if (_loadedPractitioners || PractitionersBackgroundWorker.IsBusy)
                return;
            // AddPractitioners puts the Hand cursor back on each of its return paths.
            PractitionerComboBox.Cursor = Cursors.WaitCursor;
            PractitionersBackgroundWorker.RunWorkerAsync();
        }

        void SelectHL7FolderButtonClick(object sender, EventArgs e)
        {
            FormUtilities.Execute(this, SelectHL7Folder, true, _services);
        }

        void SettingsFormLoad(object sender, EventArgs e)
        {
            FormUtilities.Execute(this, Startup, true, _services);
        }

        /// <summary>
        /// Rebuilds the list from the saved choice plus an optional fetched list. Saved Id 5 with
        /// no list gives just the saved entry, selected. Saved Id 0 with no list gives the "No
        /// Practitioners Available" placeholder, selected. Saved Id 0 with three fetched gives the
        /// "Select Practitioners" placeholder plus three, with nothing selected. Saved Id 5 with a
        /// list gives only the list, with Id 5 selected if present.
        /// </summary>
        void AddPractitioners(List<PractitionerModel> practitioners = null)
        {
            PractitionerComboBox.Items.Clear();
            // Outside Desktop there are no practitioner settings, so the box is left empty.
            if (_practitionerSettings == null)
            {
                PractitionerComboBox.Cursor = Cursors.Hand;
                return;
            }
            var noPractitioners = practitioners == null || !practitioners.Any();
            // Called with null before any fetch, or when the fetch finds none: only the saved
            // practitioner is listed, so the current choice shows without a server call.
            if (noPractitioners && _practitionerSettings.PractitionerId > 0)
                PractitionerComboBox.Items.Add(new PractitionerModel
                {
                    Id = _practitionerSettings.PractitionerId,
                    Name = _practitionerSettings.PractitionerName
                });
            // The placeholder's Id 0 means nothing chosen; UpdateSettings treats Id 0 the same as
            // no selection and prompts.
            if (_practitionerSettings.PractitionerId == 0)
                PractitionerComboBox.Items.Add(new PractitionerModel
                {
                    Id = 0,
                    Name = noPractitioners
                        ? "No Practitioners Available"
                        : "Select Practitioners"
                });
            if (noPractitioners)
            {
                PractitionerComboBox.SelectedIndex = 0;
                PractitionerComboBox.Cursor = Cursors.Hand;
                return;
            }
            foreach (var practitioner in practitioners)
                PractitionerComboBox.Items.Add(practitioner);
            // FirstOrDefault yields null when the saved Id is missing from the fetched list, which
            // leaves the box with no selection.
            if (_practitionerSettings.PractitionerId > 0)
                PractitionerComboBox.SelectedItem = practitioners.FirstOrDefault(practitioner =>
                    practitioner.Id == _practitionerSettings.PractitionerId);
            // Reached only with a non-empty list, so an empty result never marks the list as
            // loaded.
            _loadedPractitioners = true;
            PractitionerComboBox.Cursor = Cursors.Hand;

            // Processes pending messages so the refilled list is drawn before the drop-down is
            // opened on the fetched entries.
            Application.DoEvents();
            PractitionerComboBox.DroppedDown = true;
        }

        void AddPractitioners(RunWorkerCompletedEventArgs args)
        {
            // Any result that is not a List<PractitionerModel> becomes null and takes the
            // no-practitioners path.
            AddPractitioners(args.Result as List<PractitionerModel>);
        }


        /// <summary>
        /// Checks the token box in three stages, each stopping with a message and focus on the box:
        /// empty text, text that DecryptInteger rejects, and a practice id the lookup cannot find.
        /// Only a full pass stores the token in the working settings and returns true.
        /// </summary>
        bool CheckPracticeToken()
        {
            if (string.IsNullOrEmpty(PracticeTokenTextBox.Text))
            {
                MetroMessageBox.Show(this, "\nPlease enter your practice token.", "Practice Token",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                PracticeTokenTextBox.Focus();
                return false;
            }
            var encryptHelper = new EncryptHelper();
            int practiceId;
            try
            {
                practiceId = encryptHelper.DecryptInteger(PracticeTokenTextBox.Text);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this,
                    "\nInvalid practice token, please enter the practice token for your practice",
                    "Practice Token", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PracticeTokenTextBox.Focus();
                return false;
            }
            // Overwritten even on failure, so a bad token clears an earlier good practice and
            // UpdateSettings then sees none.
            _practice = UpdatePracticeSoftware(practiceId);
            // Runs on both outcomes so the button follows whatever package the working settings
            // now hold.
            SetBestPracticeThirdPartyButtonVisibility();
            if (_practice == null)
            {
                MetroMessageBox.Show(this,
                    "\nPractice not found, please check that you have entered the correct practice token for your practice",
                    "Practice Token", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PracticeTokenTextBox.Focus();
                return false;
            }
            _desktopSettings.PracticeToken = PracticeTokenTextBox.Text;
            return true;
        }

        void EnableBestPracticeThirdPartySupport()
        {
            // On a true result, focus moves to OK and back to this form; visibility is recomputed
            // either way.
            if (FormUtilities.EnableBestPracticeThirdPartySupport(this, _desktopSettings, false))
            {
                OkButton.Focus();
                Focus();
            }
            SetBestPracticeThirdPartyButtonVisibility();
        }

        void SelectHL7Folder()
        {
            // The using block disposes the dialog on every path, including Cancel.
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Select a folder to save HL7 Messages to:";
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                folderBrowserDialog.SelectedPath = HL7ImportFolderTextBox.Text;
                folderBrowserDialog.ShowNewFolderButton = true;
                // Cancel or a blank path leaves both the setting and the box unchanged.
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK &&
                    !string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                {
                    // UpdateSettings copies the box back into the setting, so both are set
                    // together to stay in step.
                    _desktopSettings.HL7ImportFolder = folderBrowserDialog.SelectedPath;
                    HL7ImportFolderTextBox.Text = _desktopSettings.HL7ImportFolder;
                }
            }
        }

        void SetBestPracticeThirdPartyButtonVisibility()
        {
            // Visible only when the lower-cased package equals the fixed name and the connection
            // string is non-empty and lacks the marker text. That marker test upper-cases both
            // sides, so case is ignored. Enabled is set separately by UpdateConnectionDetails from
            // the radio choice.
            BestPracticeThirdPartyButton.Visible =
                _desktopSettings.PracticePackage.ToLowerInvariant() == "best practice"
                && !string.IsNullOrEmpty(_desktopSettings.Connection)
                && !_desktopSettings.Connection.ToUpperInvariant().Contains("BPSPartner".ToUpperInvariant());
        }


        void ShowDatabase()
        {
            // The connection may have changed here, and the button's visibility depends on it.
            FormUtilities.EditDatabaseConnection(this, _desktopSettings);
            SetBestPracticeThirdPartyButtonVisibility();
        }

        void Startup()
        {
            // The designer leaves index 2 selected; this makes the dialog always open on the first
            // tab.
            SettingsTabControl.SelectTab(0);
            // Every later step reads or writes this working object, so it must be taken first.
            _desktopSettings = (DesktopSettings)_services.DesktopSettings.Clone();

            // A saved token is resolved again on open so the name and package boxes and _practice
            // reflect it; without one, _practice stays null.
            if (!string.IsNullOrEmpty(_desktopSettings.PracticeToken))
            {
                PracticeTokenTextBox.Text = _desktopSettings.PracticeToken;
                FormUtilities.Execute(this, () => CheckPracticeToken(), true, _services);
            }
            HL7ImportFolderTextBox.Text = _desktopSettings.HL7ImportFolder;
            // Folder controls show only for the HL7 utility, the only application for which
            // UpdateSettings demands a folder.
            HL7ImportFolderLabel.Visible = HL7ImportFolderTextBox.Visible = SelectHL7FolderButton.Visible =
                _services.Application == Applications.Hl7Utility;
            if (_services.Application != Applications.Desktop)
            {
                // Non-Desktop applications lose the practitioner tab and keep
                // _practitionerSettings null.
                SettingsTabControl.TabPages.Remove(PractitionerTabPage);
            }
            else
            {
                _practitionerSettings = (PractitionerSettings) _services.PractitionerSettings.Clone();

                // The cast picks the list overload, since a bare null would match both overloads
                // and not compile; the saved practitioner shows without a server call.
                AddPractitioners((List<PractitionerModel>)null);
                AlertsPlaySoundCheckBox.Checked = _practitionerSettings.AlertPlaySound;
                AlertsPopToFrontCheckBox.Checked = _practitionerSettings.AlertPopToFront;
                TelemetryCheckBox.Checked = _practitionerSettings.Telemetry;
            }

            // Setting Checked raises CheckedChanged and so UpdateConnectionDetails; code can check
            // the API radio even though the designer disables it for the user.
            if( _desktopSettings.UseApiService )
                ConnectApiRadioButton.Checked = true;
            else ConnectDatabaseRadioButton.Checked = true;

            // NumericUpDown throws when the value lies outside Minimum..Maximum, so the saved
            // timeout must be between 1 and 3600.
            TimeoutNumericUpDown.Value = _desktopSettings.CommandTimeout;
            // The designer lists only Production and Testing, so Development is offered only when
            // it is already the saved value.
            if (_desktopSettings.Environment == CodeEnvironment.Development)
                EnvironmentComboBox.Items.Add(CodeEnvironment.Development.ToString());
            // UpdateSettings later parses this text back into the enum.
            EnvironmentComboBox.Text = _desktopSettings.Environment.ToString();

            SetBestPracticeThirdPartyButtonVisibility();
            UpdateConnectionDetails();
        }

        /// <summary>
        /// Looks up the practice, folds it into the working settings, and mirrors the resulting
        /// name and package into the read-only boxes, using blank text for null. A failed lookup
        /// shows its own message and returns null with nothing changed.
        /// </summary>
        PracticeModel UpdatePracticeSoftware(int practiceID)
        {
            var practice = GetPractice(practiceID);
            if (practice == null)
            {
                MetroMessageBox.Show(this,
                    "\nInvalid practice token, please enter the practice token for your practice", "Practice Token",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                PracticeTokenTextBox.Focus();
                return null;
            }
            _desktopSettings.UpdatePractice(practice);
            PracticeNameTextBox.Text = string.IsNullOrEmpty(_desktopSettings.PracticeName)
                ? ""
                : _desktopSettings.PracticeName;

            PracticeSoftwareTextbox.Text = string.IsNullOrEmpty(_desktopSettings.PracticePackage)
                ? ""
                : _desktopSettings.PracticePackage;
            return practice;
        }

        PracticeModel GetPractice(int practiceID)
        {
            return _services.Desktop.Value.GetPractice(practiceID);
            
        }

        /// <summary>
        /// Returns false to keep the dialog open. Checks run in the order practice, HL7 folder,
        /// practitioner, and any refusal returns before either settings object is saved.
        /// </summary>
        bool UpdateSettings()
        {
            const string caption = "Settings";
            // With no practice, Yes goes back to the token box and No continues without one.
            if (_practice == null || _practice.Id == 0)
            {
                if (MetroMessageBox.Show(this,
                    "\nWould you like to select a practice before closing the settings?\n\nIMPORTANT: The correct practice must be selected before using this software.",
                    caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    PracticeTokenTextBox.Focus();
                    return false;
                }
            }
            else if (_services.DesktopSettings.PracticeID != _practice.Id)
            {
                // Reached when the practice differs from the saved one, for example saved id 12
                // and a token that resolves to 15. No goes back; Yes applies the new practice.
                if (MetroMessageBox.Show(this,
                    "\nAre you sure that you want to select \"" + _practice.Name + "\" as the practice?\n\nIMPORTANT: The correct practice must be selected before using this software.",
                    caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    PracticeTokenTextBox.Focus();
                    return false;
                }
                _desktopSettings.UpdatePractice(_practice);
                // Passes the practitioner id from the service's saved settings, not the one being
                // edited on this form.
                _services.Reports.Value.UpdatePractitionerID(_services.PractitionerSettings.PractitionerId);
            }

            // Only the HL7 utility needs a folder; the box's clear button can empty it even after
            // one was chosen.
            if (_services.Application == Applications.Hl7Utility)
                if (string.IsNullOrEmpty(HL7ImportFolderTextBox.Text))
                {
                    MetroMessageBox.Show(this,
                        "\nThe HL7 Import Folder must be selected before using this software.",
                        caption, MessageBoxButtons.OK, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    return false;
                }

            // Enum.Parse ignores case here and throws on text that names no member.
            _desktopSettings.CommandTimeout = (int)TimeoutNumericUpDown.Value;
            _desktopSettings.Environment = (CodeEnvironment)Enum.Parse(typeof(CodeEnvironment), EnvironmentComboBox.Text, true);
            _desktopSettings.HL7ImportFolder = HL7ImportFolderTextBox.Text;

            // Null outside Desktop, so this whole block is skipped there.
            if (_practitionerSettings != null)
            {
                _practitionerSettings.AlertPlaySound = AlertsPlaySoundCheckBox.Checked;
                _practitionerSettings.AlertPopToFront = AlertsPopToFrontCheckBox.Checked;
                _practitionerSettings.Telemetry = TelemetryCheckBox.Checked;
                var practitioner = PractitionerComboBox.SelectedItem as PractitionerModel;
                // Placeholders carry Id 0 and so count as no selection. Yes returns to the box,
                // and No saves with the practitioner unchanged.
                if (practitioner == null || practitioner.Id == 0)
                {
                    if (MetroMessageBox.Show(this,
                        "\nWould you like to select a practitioner before closing the settings?\n\nIMPORTANT: The correct practitioner must be selected before using this software.",
                        caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        PractitionerComboBox.Focus();
                        return false;
                    }
                }
                else if (_practitionerSettings.PractitionerId != practitioner.Id)
                {
                    // A different practitioner needs confirmation before both the settings and the
                    // reports service take the new id; the same id skips both.
                    if (MetroMessageBox.Show(this,
                        "\nAre you sure that you want to select \"" + practitioner.Name +
                        "\" as the practitioner?\n\nIMPORTANT: The correct practitioner must be selected before using this software.",
                        caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        PractitionerComboBox.Focus();
                        return false;
                    }
                    _practitionerSettings.UpdatePractitioner(practitioner.Id, practitioner.Name);
                    _services.Reports.Value.UpdatePractitionerID(practitioner.Id);
                }
                // Practitioner settings are saved before the desktop settings.
                _services.SaveSettings(_practitionerSettings);
            }
            // Saved only once every prompt has passed, so Cancel after a prompt discards the edits.
            _services.SaveSettings(_desktopSettings);
            return true;
        }

        private void SelectServerButton_Click(object sender, EventArgs e)
        {
            // Overwrites the server box with whatever ComputerBrowser returns, then focuses it.
            ApiServerTextBox.Text = ComputerBrowser.GetComputerName("Select Server");
            ApiServerTextBox.Focus();
        }

        private void ConnectDatabaseRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // Both radios call the same update, since checking one unchecks the other.
            UpdateConnectionDetails();
        }

        private void ConnectApiRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            UpdateConnectionDetails();
        }

        /// <summary>
        /// Enables only the controls of the chosen method: the database and third-party buttons for
        /// a database connection, and the server, port and test controls for the API.
        /// </summary>
        void UpdateConnectionDetails()
        {
            DatabaseButton.Enabled = ConnectDatabaseRadioButton.Checked;
            BestPracticeThirdPartyButton.Enabled = ConnectDatabaseRadioButton.Checked;

            ApiServerTextBox.Enabled = ConnectApiRadioButton.Checked;
            ApiNumericUpDown.Enabled = ConnectApiRadioButton.Checked;
            TestApiButton.Enabled = ConnectApiRadioButton.Checked;

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning a call from Dispose()
            // rather than from the finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, sets layout, wires events, and adds tabs in the order Practice,
        /// Connection, Practitioner, Advanced, with layout suspended until all properties are set.
        /// Cancel carries DialogResult Cancel and is the CancelButton, so Escape closes without
        /// UpdateSettings. OK is the AcceptButton, so Enter runs OkButtonClick.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SettingsForm));
            CloseButton = new MetroButton();
            PracticeNameLabel = new MetroLabel();
            EnvironmentLabel = new MetroLabel();
            EnvironmentComboBox = new MetroComboBox();
            TimeoutLabel = new MetroLabel();
            TimeoutNumericUpDown = new NumericUpDown();
            OkButton = new MetroButton();
            SecondsLabel = new MetroLabel();
            PracticeSoftwareTextbox = new MetroTextBox();
            PracticeSoftwareLabel = new MetroLabel();
            PractitionerLabel = new MetroLabel();
            PractitionerComboBox = new MetroComboBox();
            PracticesBackgroundWorker = new BackgroundWorker();
            PractitionersBackgroundWorker = new BackgroundWorker();
            PromptsAndAlertsLabel = new MetroLabel();
            AlertsPlaySoundCheckBox = new MetroCheckBox();
            AlertsPopToFrontCheckBox = new MetroCheckBox();
            SettingsTabControl = new MetroTabControl();
            PracticeTabPage = new MetroTabPage();
            PracticeTextBoxButton = new MetroButton();
            PracticeTokenTextBox = new MetroTextBox();
            PracticeNameTextBox = new MetroTextBox();
            PracticeTokenLabel = new MetroLabel();
            ConnectionTabPage = new MetroTabPage();
            ApiWarningLabel = new MetroLabel();
            SelectServerButton = new MetroButton();
            TestApiButton = new MetroButton();
            ApiNumericUpDown = new NumericUpDown();
            ApiPortLabel = new MetroLabel();
            ApiServerTextBox = new MetroTextBox();
            ApiServerLabel = new MetroLabel();
            DatabaseButton = new MetroButton();
            BestPracticeThirdPartyButton = new MetroButton();
            ConnectDatabaseRadioButton = new MetroRadioButton();
            ConnectApiRadioButton = new MetroRadioButton();
            ConnectionLabel = new MetroLabel();
            PractitionerTabPage = new MetroTabPage();
            EulaLinkLabel = new LinkLabel();
            EulaMetroLabel = new MetroLabel();
            TelemetryCheckBox = new MetroCheckBox();
            TelemetryLabel = new MetroLabel();
            AdvancedTabPage = new MetroTabPage();
            SelectHL7FolderButton = new MetroButton();
            HL7ImportFolderTextBox = new MetroTextBox();
            HL7ImportFolderLabel = new MetroLabel();
            ((ISupportInitialize)TimeoutNumericUpDown).BeginInit();
            SettingsTabControl.SuspendLayout();
            PracticeTabPage.SuspendLayout();
            ConnectionTabPage.SuspendLayout();
            ((ISupportInitialize)ApiNumericUpDown).BeginInit();
            PractitionerTabPage.SuspendLayout();
            AdvancedTabPage.SuspendLayout();
            SuspendLayout();
            //
            // CloseButton
            //
            CloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CloseButton.BackColor = SystemColors.Window;
            CloseButton.CausesValidation = false;
            CloseButton.Cursor = Cursors.Hand;
            CloseButton.DialogResult = DialogResult.Cancel;
            CloseButton.FontSize = MetroButtonSize.Medium;
            CloseButton.FontWeight = MetroButtonWeight.Regular;
            CloseButton.Location = new Point(377, 352);
            CloseButton.Margin = new Padding(3, 10, 3, 3);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new Size(100, 25);
            CloseButton.TabIndex = 2;
            CloseButton.Text = "&Cancel";
            CloseButton.UseCustomBackColor = true;
            CloseButton.UseSelectable = true;
            //
            // PracticeNameLabel
            //
            PracticeNameLabel.AutoSize = true;
            PracticeNameLabel.CausesValidation = false;
            PracticeNameLabel.Location = new Point(0, 44);
            PracticeNameLabel.Margin = new Padding(3, 10, 3, 0);
            PracticeNameLabel.Name = "PracticeNameLabel";
            PracticeNameLabel.Size = new Size(95, 19);
            PracticeNameLabel.TabIndex = 0;
            PracticeNameLabel.Text = "Practice Name";
            //
            // EnvironmentLabel
            //
            EnvironmentLabel.AutoSize = true;
            EnvironmentLabel.CausesValidation = false;
            EnvironmentLabel.Location = new Point(0, 53);
            EnvironmentLabel.Margin = new Padding(3, 10, 3, 0);
            EnvironmentLabel.Name = "EnvironmentLabel";
            EnvironmentLabel.Size = new Size(82, 19);
            EnvironmentLabel.TabIndex = 3;
            EnvironmentLabel.Text = "&Environment";
            //
            // EnvironmentComboBox
            //
            EnvironmentComboBox.CausesValidation = false;
            EnvironmentComboBox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            EnvironmentComboBox.ItemHeight = 23;
            EnvironmentComboBox.Items.AddRange(new object[] { "Production", "Testing" });
            EnvironmentComboBox.Location = new Point(146, 51);
            EnvironmentComboBox.Margin = new Padding(3, 10, 3, 3);
            EnvironmentComboBox.MaxDropDownItems = 10;
            EnvironmentComboBox.Name = "EnvironmentComboBox";
            EnvironmentComboBox.Size = new Size(300, 29);
            EnvironmentComboBox.TabIndex = 4;
            EnvironmentComboBox.UseSelectable = true;
            //
            // TimeoutLabel
            //
            TimeoutLabel.AutoSize = true;
            TimeoutLabel.CausesValidation = false;
            TimeoutLabel.Location = new Point(0, 13);
            TimeoutLabel.Margin = new Padding(3, 10, 3, 0);
            TimeoutLabel.Name = "TimeoutLabel";
            TimeoutLabel.Size = new Size(124, 19);
            TimeoutLabel.TabIndex = 0;
            TimeoutLabel.Text = "Command &Timeout";
            //
            // TimeoutNumericUpDown
            //
            TimeoutNumericUpDown.CausesValidation = false;
            TimeoutNumericUpDown.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TimeoutNumericUpDown.Location = new Point(146, 13);
            TimeoutNumericUpDown.Margin = new Padding(3, 10, 3, 3);
            TimeoutNumericUpDown.Maximum = 3600;
            TimeoutNumericUpDown.Minimum = 1;
            TimeoutNumericUpDown.Name = "TimeoutNumericUpDown";
            TimeoutNumericUpDown.Size = new Size(80, 25);
            TimeoutNumericUpDown.TabIndex = 1;
            TimeoutNumericUpDown.Value = 300;
            //
            // OkButton
            //
            OkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkButton.BackColor = SystemColors.Window;
            OkButton.CausesValidation = false;
            OkButton.Cursor = Cursors.Hand;
            OkButton.DialogResult = DialogResult.OK;
            OkButton.FontSize = MetroButtonSize.Medium;
            OkButton.FontWeight = MetroButtonWeight.Regular;
            OkButton.Location = new Point(271, 352);
            OkButton.Margin = new Padding(3, 10, 3, 3);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(100, 25);
            OkButton.TabIndex = 1;
            OkButton.Text = "&OK";
            OkButton.UseCustomBackColor = true;
            OkButton.UseSelectable = true;
            OkButton.Click += OkButtonClick;
            //
            // SecondsLabel
            //
            SecondsLabel.AutoSize = true;
            SecondsLabel.CausesValidation = false;
            SecondsLabel.Location = new Point(232, 13);
            SecondsLabel.Margin = new Padding(3, 10, 3, 0);
            SecondsLabel.Name = "SecondsLabel";
            SecondsLabel.Size = new Size(57, 19);
            SecondsLabel.TabIndex = 2;
            SecondsLabel.Text = "Seconds";
            //
            // PracticeSoftwareTextbox
            //
            PracticeSoftwareTextbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PracticeSoftwareTextbox.CausesValidation = false;
            PracticeSoftwareTextbox.CustomButton.Image = null;
            PracticeSoftwareTextbox.CustomButton.Location = new Point(276, 1);
            PracticeSoftwareTextbox.CustomButton.Name = "";
            PracticeSoftwareTextbox.CustomButton.Size = new Size(23, 23);
            PracticeSoftwareTextbox.CustomButton.Style = MetroColorStyle.Blue;
            PracticeSoftwareTextbox.CustomButton.TabIndex = 1;
            PracticeSoftwareTextbox.CustomButton.Theme = MetroThemeStyle.Light;
            PracticeSoftwareTextbox.CustomButton.UseSelectable = true;
            PracticeSoftwareTextbox.CustomButton.Visible = false;
            PracticeSoftwareTextbox.Enabled = false;
            PracticeSoftwareTextbox.FontSize = MetroTextBoxSize.Medium;
            PracticeSoftwareTextbox.Lines = new string[0];
            PracticeSoftwareTextbox.Location = new Point(146, 82);
            PracticeSoftwareTextbox.Margin = new Padding(3, 10, 3, 3);
            PracticeSoftwareTextbox.MaxLength = 100;
            PracticeSoftwareTextbox.Name = "PracticeSoftwareTextbox";
            PracticeSoftwareTextbox.PasswordChar = '\0';
            PracticeSoftwareTextbox.PromptText = "Enter your practice token";
            PracticeSoftwareTextbox.ReadOnly = true;
            PracticeSoftwareTextbox.ScrollBars = ScrollBars.None;
            PracticeSoftwareTextbox.SelectedText = "";
            PracticeSoftwareTextbox.SelectionLength = 0;
            PracticeSoftwareTextbox.SelectionStart = 0;
            PracticeSoftwareTextbox.ShortcutsEnabled = true;
            PracticeSoftwareTextbox.Size = new Size(300, 25);
            PracticeSoftwareTextbox.TabIndex = 3;
            PracticeSoftwareTextbox.UseSelectable = true;
            PracticeSoftwareTextbox.WaterMark = "Enter your practice token";
            PracticeSoftwareTextbox.WaterMarkColor = Color.FromArgb(109, 109, 109);
            PracticeSoftwareTextbox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            //
            // PracticeSoftwareLabel
            //
            PracticeSoftwareLabel.AutoSize = true;
            PracticeSoftwareLabel.CausesValidation = false;
            PracticeSoftwareLabel.Location = new Point(0, 82);
            PracticeSoftwareLabel.Margin = new Padding(3, 10, 3, 0);
            PracticeSoftwareLabel.Name = "PracticeSoftwareLabel";
            PracticeSoftwareLabel.Size = new Size(110, 19);
            PracticeSoftwareLabel.TabIndex = 2;
            PracticeSoftwareLabel.Text = "Practice Software";
            //
            // PractitionerLabel
            //
            PractitionerLabel.AutoSize = true;
            PractitionerLabel.CausesValidation = false;
            PractitionerLabel.Location = new Point(3, 16);
            PractitionerLabel.Margin = new Padding(3, 10, 3, 0);
            PractitionerLabel.Name = "PractitionerLabel";
            PractitionerLabel.Size = new Size(76, 19);
            PractitionerLabel.TabIndex = 0;
            PractitionerLabel.Text = "Practitio&ner";
            //
            // PractitionerComboBox
            //
            PractitionerComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PractitionerComboBox.CausesValidation = false;
            PractitionerComboBox.DisplayMember = "Name";
            PractitionerComboBox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            PractitionerComboBox.ItemHeight = 23;
            PractitionerComboBox.Location = new Point(149, 16);
            PractitionerComboBox.Margin = new Padding(3, 10, 3, 3);
            PractitionerComboBox.MaxDropDownItems = 10;
            PractitionerComboBox.Name = "PractitionerComboBox";
            PractitionerComboBox.Size = new Size(294, 29);
            PractitionerComboBox.TabIndex = 1;
            PractitionerComboBox.UseSelectable = true;
            PractitionerComboBox.ValueMember = "Id";
            PractitionerComboBox.DropDown += PractitionerComboBoxDropDown;
            //
            // PractitionersBackgroundWorker
            //
            PractitionersBackgroundWorker.DoWork += PractitionersBackgroundWorkerDoWork;
            PractitionersBackgroundWorker.RunWorkerCompleted += PractitionersBackgroundWorkerRunWorkerCompleted;
            //
            // PromptsAndAlertsLabel
            //
            PromptsAndAlertsLabel.AutoSize = true;
            PromptsAndAlertsLabel.CausesValidation = false;
            PromptsAndAlertsLabel.Location = new Point(3, 54);
            PromptsAndAlertsLabel.Margin = new Padding(3, 10, 3, 0);
            PromptsAndAlertsLabel.Name = "PromptsAndAlertsLabel";
            PromptsAndAlertsLabel.Size = new Size(123, 19);
            PromptsAndAlertsLabel.TabIndex = 2;
            PromptsAndAlertsLabel.Text = "Prompts and Alerts";
            //
            // AlertsPlaySoundCheckBox
            //
            AlertsPlaySoundCheckBox.AutoSize = true;
            AlertsPlaySoundCheckBox.CausesValidation = false;
            AlertsPlaySoundCheckBox.FontSize = MetroCheckBoxSize.Medium;
            AlertsPlaySoundCheckBox.Location = new Point(149, 54);
            AlertsPlaySoundCheckBox.Margin = new Padding(3, 10, 3, 3);
            AlertsPlaySoundCheckBox.Name = "AlertsPlaySoundCheckBox";
            AlertsPlaySoundCheckBox.Size = new Size(93, 19);
            AlertsPlaySoundCheckBox.TabIndex = 3;
            AlertsPlaySoundCheckBox.Text = "Play &Sound";
            AlertsPlaySoundCheckBox.UseSelectable = true;
            //
            // AlertsPopToFrontCheckBox
            //
            AlertsPopToFrontCheckBox.AutoSize = true;
            AlertsPopToFrontCheckBox.CausesValidation = false;
            AlertsPopToFrontCheckBox.FontSize = MetroCheckBoxSize.Medium;
            AlertsPopToFrontCheckBox.Location = new Point(149, 86);
            AlertsPopToFrontCheckBox.Margin = new Padding(3, 10, 3, 3);
            AlertsPopToFrontCheckBox.Name = "AlertsPopToFrontCheckBox";
            AlertsPopToFrontCheckBox.Size = new Size(102, 19);
            AlertsPopToFrontCheckBox.TabIndex = 4;
            AlertsPopToFrontCheckBox.Text = "Pop to &Front";
            AlertsPopToFrontCheckBox.UseSelectable = true;
            //
            // SettingsTabControl
            //
            SettingsTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SettingsTabControl.Controls.Add(PracticeTabPage);
            SettingsTabControl.Controls.Add(ConnectionTabPage);
            SettingsTabControl.Controls.Add(PractitionerTabPage);
            SettingsTabControl.Controls.Add(AdvancedTabPage);
            SettingsTabControl.ItemSize = new Size(100, 34);
            SettingsTabControl.Location = new Point(20, 60);
            SettingsTabControl.Margin = new Padding(0);
            SettingsTabControl.Name = "SettingsTabControl";
            SettingsTabControl.SelectedIndex = 2;
            SettingsTabControl.Size = new Size(457, 282);
            SettingsTabControl.SizeMode = TabSizeMode.Fixed;
            SettingsTabControl.Style = MetroColorStyle.Blue;
            SettingsTabControl.TabIndex = 0;
            SettingsTabControl.UseSelectable = true;
            //
            // PracticeTabPage
            //
            PracticeTabPage.Controls.Add(PracticeTextBoxButton);
            PracticeTabPage.Controls.Add(PracticeTokenTextBox);
            PracticeTabPage.Controls.Add(PracticeNameTextBox);
            PracticeTabPage.Controls.Add(PracticeTokenLabel);
            PracticeTabPage.Controls.Add(PracticeSoftwareLabel);
            PracticeTabPage.Controls.Add(PracticeSoftwareTextbox);
            PracticeTabPage.Controls.Add(PracticeNameLabel);
            PracticeTabPage.HorizontalScrollbarBarColor = true;
            PracticeTabPage.HorizontalScrollbarHighlightOnWheel = false;
            PracticeTabPage.HorizontalScrollbarSize = 10;
            PracticeTabPage.Location = new Point(4, 38);
            PracticeTabPage.Name = "PracticeTabPage";
            PracticeTabPage.Padding = new Padding(3);
            PracticeTabPage.Size = new Size(449, 240);
            PracticeTabPage.TabIndex = 0;
            PracticeTabPage.Text = "Practice";
            PracticeTabPage.UseVisualStyleBackColor = true;
            PracticeTabPage.VerticalScrollbarBarColor = true;
            PracticeTabPage.VerticalScrollbarHighlightOnWheel = false;
            PracticeTabPage.VerticalScrollbarSize = 10;
            //
            // PracticeTextBoxButton
            //
            PracticeTextBoxButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            PracticeTextBoxButton.BackColor = Color.White;
            PracticeTextBoxButton.CausesValidation = false;
            PracticeTextBoxButton.Cursor = Cursors.Hand;
            PracticeTextBoxButton.FontSize = MetroButtonSize.Medium;
            PracticeTextBoxButton.FontWeight = MetroButtonWeight.Regular;
            PracticeTextBoxButton.Location = new Point(412, 10);
            PracticeTextBoxButton.Margin = new Padding(3, 10, 3, 3);
            PracticeTextBoxButton.Name = "PracticeTextBoxButton";
            PracticeTextBoxButton.Size = new Size(34, 25);
            PracticeTextBoxButton.TabIndex = 9;
            PracticeTextBoxButton.Text = "...";
            PracticeTextBoxButton.UseCustomBackColor = true;
            PracticeTextBoxButton.UseSelectable = true;
            PracticeTextBoxButton.Click += PracticeTokenButtonClicked;
            //
            // PracticeTokenTextBox
            //
            PracticeTokenTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PracticeTokenTextBox.CausesValidation = false;
            PracticeTokenTextBox.CustomButton.Image = null;
            PracticeTokenTextBox.CustomButton.Location = new Point(242, 1);
            PracticeTokenTextBox.CustomButton.Name = "";
            PracticeTokenTextBox.CustomButton.Size = new Size(23, 23);
            PracticeTokenTextBox.CustomButton.Style = MetroColorStyle.Blue;
            PracticeTokenTextBox.CustomButton.TabIndex = 1;
            PracticeTokenTextBox.CustomButton.Text = "...";
            PracticeTokenTextBox.CustomButton.Theme = MetroThemeStyle.Light;
            PracticeTokenTextBox.CustomButton.UseSelectable = true;
            PracticeTokenTextBox.CustomButton.Visible = false;
            PracticeTokenTextBox.FontSize = MetroTextBoxSize.Medium;
            PracticeTokenTextBox.Lines = new string[0];
            PracticeTokenTextBox.Location = new Point(146, 10);
            PracticeTokenTextBox.Margin = new Padding(3, 10, 3, 3);
            PracticeTokenTextBox.MaxLength = 100;
            PracticeTokenTextBox.Name = "PracticeTokenTextBox";
            PracticeTokenTextBox.PasswordChar = '\0';
            PracticeTokenTextBox.PromptText = "Enter your practice token";
            PracticeTokenTextBox.ScrollBars = ScrollBars.None;
            PracticeTokenTextBox.SelectedText = "";
            PracticeTokenTextBox.SelectionLength = 0;
            PracticeTokenTextBox.SelectionStart = 0;
            PracticeTokenTextBox.ShortcutsEnabled = true;
            PracticeTokenTextBox.ShowClearButton = true;
            PracticeTokenTextBox.Size = new Size(266, 25);
            PracticeTokenTextBox.TabIndex = 8;
            PracticeTokenTextBox.UseSelectable = true;
            PracticeTokenTextBox.WaterMark = "Enter your practice token";
            PracticeTokenTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
            PracticeTokenTextBox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            //
            // PracticeNameTextBox
            //
            PracticeNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PracticeNameTextBox.CausesValidation = false;
            PracticeNameTextBox.CustomButton.Image = null;
            PracticeNameTextBox.CustomButton.Location = new Point(276, 1);
            PracticeNameTextBox.CustomButton.Name = "";
            PracticeNameTextBox.CustomButton.Size = new Size(23, 23);
            PracticeNameTextBox.CustomButton.Style = MetroColorStyle.Blue;
            PracticeNameTextBox.CustomButton.TabIndex = 1;
            PracticeNameTextBox.CustomButton.Theme = MetroThemeStyle.Light;
            PracticeNameTextBox.CustomButton.UseSelectable = true;
            PracticeNameTextBox.CustomButton.Visible = false;
            PracticeNameTextBox.Enabled = false;
            PracticeNameTextBox.FontSize = MetroTextBoxSize.Medium;
            PracticeNameTextBox.Lines = new string[0];
            PracticeNameTextBox.Location = new Point(146, 44);
            PracticeNameTextBox.Margin = new Padding(3, 10, 3, 3);
            PracticeNameTextBox.MaxLength = 100;
            PracticeNameTextBox.Name = "PracticeNameTextBox";
            PracticeNameTextBox.PasswordChar = '\0';
            PracticeNameTextBox.PromptText = "Enter your practice token";
            PracticeNameTextBox.ReadOnly = true;
            PracticeNameTextBox.ScrollBars = ScrollBars.None;
            PracticeNameTextBox.SelectedText = "";
            PracticeNameTextBox.SelectionLength = 0;
            PracticeNameTextBox.SelectionStart = 0;
            PracticeNameTextBox.ShortcutsEnabled = true;
            PracticeNameTextBox.Size = new Size(300, 25);
            PracticeNameTextBox.TabIndex = 7;
            PracticeNameTextBox.UseSelectable = true;
            PracticeNameTextBox.WaterMark = "Enter your practice token";
            PracticeNameTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
            PracticeNameTextBox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            //
            // PracticeTokenLabel
            //
            PracticeTokenLabel.AutoSize = true;
            PracticeTokenLabel.CausesValidation = false;
            PracticeTokenLabel.Location = new Point(0, 10);
            PracticeTokenLabel.Margin = new Padding(3, 10, 3, 0);
            PracticeTokenLabel.Name = "PracticeTokenLabel";
            PracticeTokenLabel.Size = new Size(92, 19);
            PracticeTokenLabel.TabIndex = 6;
            PracticeTokenLabel.Text = "&Practice Token";
            //
            // ConnectionTabPage
            //
            ConnectionTabPage.Controls.Add(ApiWarningLabel);
            ConnectionTabPage.Controls.Add(SelectServerButton);
            ConnectionTabPage.Controls.Add(TestApiButton);
            ConnectionTabPage.Controls.Add(ApiNumericUpDown);
            ConnectionTabPage.Controls.Add(ApiPortLabel);
            ConnectionTabPage.Controls.Add(ApiServerTextBox);
            ConnectionTabPage.Controls.Add(ApiServerLabel);
            ConnectionTabPage.Controls.Add(DatabaseButton);
            ConnectionTabPage.Controls.Add(BestPracticeThirdPartyButton);
            ConnectionTabPage.Controls.Add(ConnectDatabaseRadioButton);
            ConnectionTabPage.Controls.Add(ConnectApiRadioButton);
            ConnectionTabPage.Controls.Add(ConnectionLabel);
            ConnectionTabPage.HorizontalScrollbarBarColor = true;
            ConnectionTabPage.HorizontalScrollbarHighlightOnWheel = false;
            ConnectionTabPage.HorizontalScrollbarSize = 10;
            ConnectionTabPage.Location = new Point(4, 38);
            ConnectionTabPage.Name = "ConnectionTabPage";
            ConnectionTabPage.Size = new Size(449, 240);
            ConnectionTabPage.TabIndex = 3;
            ConnectionTabPage.Text = "Connection";
            ConnectionTabPage.VerticalScrollbarBarColor = true;
            ConnectionTabPage.VerticalScrollbarHighlightOnWheel = false;
            ConnectionTabPage.VerticalScrollbarSize = 10;
            //
            // ApiWarningLabel
            //
            ApiWarningLabel.BackColor = SystemColors.Info;
            ApiWarningLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ApiWarningLabel.CausesValidation = false;
            ApiWarningLabel.Cursor = Cursors.Help;
            ApiWarningLabel.FontSize = MetroLabelSize.Small;
            ApiWarningLabel.ForeColor = SystemColors.InfoText;
            ApiWarningLabel.Location = new Point(3, 119);
            ApiWarningLabel.Name = "ApiWarningLabel";
            ApiWarningLabel.Size = new Size(118, 84);
            ApiWarningLabel.TabIndex = 11;
            ApiWarningLabel.Text = "Note: Service API requires LanraTec™ Services v2.1 or higher.";
            ApiWarningLabel.TextAlign = ContentAlignment.MiddleCenter;
            ApiWarningLabel.UseCustomBackColor = true;
            ApiWarningLabel.UseCustomForeColor = true;
            ApiWarningLabel.UseMnemonic = false;
            ApiWarningLabel.WrapToLine = true;
            //
            // SelectServerButton
            //
            SelectServerButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            SelectServerButton.BackColor = Color.White;
            SelectServerButton.CausesValidation = false;
            SelectServerButton.Cursor = Cursors.Hand;
            SelectServerButton.FontSize = MetroButtonSize.Medium;
            SelectServerButton.FontWeight = MetroButtonWeight.Regular;
            SelectServerButton.Location = new Point(412, 147);
            SelectServerButton.Margin = new Padding(3, 10, 3, 3);
            SelectServerButton.Name = "SelectServerButton";
            SelectServerButton.Size = new Size(34, 25);
            SelectServerButton.TabIndex = 7;
            SelectServerButton.Text = "...";
            SelectServerButton.UseCustomBackColor = true;
            SelectServerButton.UseSelectable = true;
            SelectServerButton.Visible = false;
            SelectServerButton.Click += SelectServerButton_Click;
            //
            // TestApiButton
            //
            TestApiButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TestApiButton.BackColor = SystemColors.Window;
            TestApiButton.CausesValidation = false;
            TestApiButton.Cursor = Cursors.Hand;
            TestApiButton.Enabled = false;
            TestApiButton.FontSize = MetroButtonSize.Medium;
            TestApiButton.FontWeight = MetroButtonWeight.Regular;
            TestApiButton.Location = new Point(209, 213);
            TestApiButton.Margin = new Padding(3, 10, 3, 3);
            TestApiButton.Name = "TestApiButton";
            TestApiButton.Size = new Size(237, 25);
            TestApiButton.TabIndex = 10;
            TestApiButton.Text = "&Test API Connection";
            TestApiButton.UseCustomBackColor = true;
            TestApiButton.UseSelectable = true;
            //
            // ApiNumericUpDown
            //
            ApiNumericUpDown.Enabled = false;
            ApiNumericUpDown.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ApiNumericUpDown.Location = new Point(209, 178);
            ApiNumericUpDown.Maximum = 65535;
            ApiNumericUpDown.Name = "ApiNumericUpDown";
            ApiNumericUpDown.Size = new Size(80, 25);
            ApiNumericUpDown.TabIndex = 9;
            //
            // ApiPortLabel
            //
            ApiPortLabel.AutoSize = true;
            ApiPortLabel.CausesValidation = false;
            ApiPortLabel.Location = new Point(156, 178);
            ApiPortLabel.Margin = new Padding(3, 10, 3, 0);
            ApiPortLabel.Name = "ApiPortLabel";
            ApiPortLabel.Size = new Size(34, 19);
            ApiPortLabel.TabIndex = 8;
            ApiPortLabel.Text = "&Port";
            //
            // ApiServerTextBox
            //
            ApiServerTextBox.CustomButton.Image = null;
            ApiServerTextBox.CustomButton.Location = new Point(177, 1);
            ApiServerTextBox.CustomButton.Name = "";
            ApiServerTextBox.CustomButton.Size = new Size(23, 23);
            ApiServerTextBox.CustomButton.Style = MetroColorStyle.Blue;
            ApiServerTextBox.CustomButton.TabIndex = 1;
            ApiServerTextBox.CustomButton.Theme = MetroThemeStyle.Light;
            ApiServerTextBox.CustomButton.UseSelectable = true;
            ApiServerTextBox.CustomButton.Visible = false;
            ApiServerTextBox.Enabled = false;
            ApiServerTextBox.FontSize = MetroTextBoxSize.Medium;
            ApiServerTextBox.Lines = new string[0];
            ApiServerTextBox.Location = new Point(209, 147);
            ApiServerTextBox.MaxLength = 255;
            ApiServerTextBox.Name = "ApiServerTextBox";
            ApiServerTextBox.PasswordChar = '\0';
            ApiServerTextBox.ScrollBars = ScrollBars.None;
            ApiServerTextBox.SelectedText = "";
            ApiServerTextBox.SelectionLength = 0;
            ApiServerTextBox.SelectionStart = 0;
            ApiServerTextBox.ShortcutsEnabled = true;
            ApiServerTextBox.Size = new Size(201, 25);
            ApiServerTextBox.TabIndex = 6;
            ApiServerTextBox.UseSelectable = true;
            ApiServerTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
            ApiServerTextBox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            //
            // ApiServerLabel
            //
            ApiServerLabel.AutoSize = true;
            ApiServerLabel.CausesValidation = false;
            ApiServerLabel.Location = new Point(156, 147);
            ApiServerLabel.Margin = new Padding(3, 10, 3, 0);
            ApiServerLabel.Name = "ApiServerLabel";
            ApiServerLabel.Size = new Size(47, 19);
            ApiServerLabel.TabIndex = 5;
            ApiServerLabel.Text = "&Server";
            //
            // DatabaseButton
            //
            DatabaseButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            DatabaseButton.BackColor = SystemColors.Window;
            DatabaseButton.CausesValidation = false;
            DatabaseButton.Cursor = Cursors.Hand;
            DatabaseButton.Enabled = false;
            DatabaseButton.FontSize = MetroButtonSize.Medium;
            DatabaseButton.FontWeight = MetroButtonWeight.Regular;
            DatabaseButton.Location = new Point(209, 38);
            DatabaseButton.Margin = new Padding(3, 10, 3, 3);
            DatabaseButton.Name = "DatabaseButton";
            DatabaseButton.Size = new Size(237, 25);
            DatabaseButton.TabIndex = 2;
            DatabaseButton.Text = "Change Database C&onnection";
            DatabaseButton.UseCustomBackColor = true;
            DatabaseButton.UseSelectable = true;
            DatabaseButton.Click += DatabaseButtonClick;
            //
            // BestPracticeThirdPartyButton
            //
            BestPracticeThirdPartyButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            BestPracticeThirdPartyButton.BackColor = SystemColors.Window;
            BestPracticeThirdPartyButton.CausesValidation = false;
            BestPracticeThirdPartyButton.Cursor = Cursors.Hand;
            BestPracticeThirdPartyButton.Enabled = false;
            BestPracticeThirdPartyButton.FontSize = MetroButtonSize.Medium;
            BestPracticeThirdPartyButton.FontWeight = MetroButtonWeight.Regular;
            BestPracticeThirdPartyButton.Location = new Point(209, 76);
            BestPracticeThirdPartyButton.Margin = new Padding(3, 10, 3, 3);
            BestPracticeThirdPartyButton.Name = "BestPracticeThirdPartyButton";
            BestPracticeThirdPartyButton.Size = new Size(237, 25);
            BestPracticeThirdPartyButton.TabIndex = 3;
            BestPracticeThirdPartyButton.Text = "Best Practice &3rd Party Support";
            BestPracticeThirdPartyButton.UseCustomBackColor = true;
            BestPracticeThirdPartyButton.UseSelectable = true;
            BestPracticeThirdPartyButton.Visible = false;
            BestPracticeThirdPartyButton.Click += BestPracticeThirdPartyButtonClick;
            //
            // ConnectDatabaseRadioButton
            //
            ConnectDatabaseRadioButton.AutoSize = true;
            ConnectDatabaseRadioButton.Cursor = Cursors.Hand;
            ConnectDatabaseRadioButton.FontSize = MetroCheckBoxSize.Medium;
            ConnectDatabaseRadioButton.Location = new Point(139, 10);
            ConnectDatabaseRadioButton.Name = "ConnectDatabaseRadioButton";
            ConnectDatabaseRadioButton.Size = new Size(183, 19);
            ConnectDatabaseRadioButton.TabIndex = 1;
            ConnectDatabaseRadioButton.Text = "Use &Database Connection";
            ConnectDatabaseRadioButton.UseSelectable = true;
            ConnectDatabaseRadioButton.CheckedChanged += ConnectDatabaseRadioButtonCheckedChanged;
            //
            // ConnectApiRadioButton
            //
            ConnectApiRadioButton.AutoSize = true;
            ConnectApiRadioButton.Cursor = Cursors.Hand;
            ConnectApiRadioButton.Enabled = false;
            ConnectApiRadioButton.FontSize = MetroCheckBoxSize.Medium;
            ConnectApiRadioButton.Location = new Point(139, 119);
            ConnectApiRadioButton.Name = "ConnectApiRadioButton";
            ConnectApiRadioButton.Size = new Size(119, 19);
            ConnectApiRadioButton.TabIndex = 4;
            ConnectApiRadioButton.Text = "Use Service &API";
            ConnectApiRadioButton.UseSelectable = true;
            ConnectApiRadioButton.CheckedChanged += ConnectApiRadioButtonCheckedChanged;
            //
            // ConnectionLabel
            //
            ConnectionLabel.AutoSize = true;
            ConnectionLabel.CausesValidation = false;
            ConnectionLabel.Location = new Point(-4, 10);
            ConnectionLabel.Margin = new Padding(3, 10, 3, 0);
            ConnectionLabel.Name = "ConnectionLabel";
            ConnectionLabel.Size = new Size(125, 19);
            ConnectionLabel.TabIndex = 0;
            ConnectionLabel.Text = "Connection Method";
            //
            // PractitionerTabPage
            //
            PractitionerTabPage.BackColor = Color.Transparent;
            PractitionerTabPage.Controls.Add(EulaLinkLabel);
            PractitionerTabPage.Controls.Add(EulaMetroLabel);
            PractitionerTabPage.Controls.Add(TelemetryCheckBox);
            PractitionerTabPage.Controls.Add(TelemetryLabel);
            PractitionerTabPage.Controls.Add(AlertsPopToFrontCheckBox);
            PractitionerTabPage.Controls.Add(AlertsPlaySoundCheckBox);
            PractitionerTabPage.Controls.Add(PractitionerLabel);
            PractitionerTabPage.Controls.Add(PromptsAndAlertsLabel);
            PractitionerTabPage.Controls.Add(PractitionerComboBox);
            PractitionerTabPage.HorizontalScrollbarBarColor = true;
            PractitionerTabPage.HorizontalScrollbarHighlightOnWheel = false;
            PractitionerTabPage.HorizontalScrollbarSize = 10;
            PractitionerTabPage.Location = new Point(4, 38);
            PractitionerTabPage.Name = "PractitionerTabPage";
            PractitionerTabPage.Padding = new Padding(3);
            PractitionerTabPage.Size = new Size(449, 240);
            PractitionerTabPage.TabIndex = 2;
            PractitionerTabPage.Text = "Practitioner";
            PractitionerTabPage.UseVisualStyleBackColor = true;
            PractitionerTabPage.VerticalScrollbarBarColor = true;
            PractitionerTabPage.VerticalScrollbarHighlightOnWheel = false;
            PractitionerTabPage.VerticalScrollbarSize = 10;
            //
            // EulaLinkLabel
            //
            EulaLinkLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            EulaLinkLabel.AutoSize = true;
            EulaLinkLabel.CausesValidation = false;
            EulaLinkLabel.Location = new Point(146, 193);
            EulaLinkLabel.Margin = new Padding(3);
            EulaLinkLabel.Name = "EulaLinkLabel";
            EulaLinkLabel.Size = new Size(152, 13);
            EulaLinkLabel.TabIndex = 8;
            EulaLinkLabel.TabStop = true;
            EulaLinkLabel.Text = "End User License Agreement";
            EulaLinkLabel.LinkClicked += EulaLinkLabelLinkClicked;
            //
            // EulaMetroLabel
            //
            EulaMetroLabel.CausesValidation = false;
            EulaMetroLabel.FontSize = MetroLabelSize.Small;
            EulaMetroLabel.Location = new Point(149, 150);
            EulaMetroLabel.Margin = new Padding(3, 10, 3, 3);
            EulaMetroLabel.Name = "EulaMetroLabel";
            EulaMetroLabel.Size = new Size(294, 37);
            EulaMetroLabel.TabIndex = 7;
            EulaMetroLabel.Text = "Refer to the End User License Agreement (EULA) for details on what data LanraTec collects.";
            EulaMetroLabel.WrapToLine = true;
            //
            // TelemetryCheckBox
            //
            TelemetryCheckBox.AutoSize = true;
            TelemetryCheckBox.CausesValidation = false;
            TelemetryCheckBox.FontSize = MetroCheckBoxSize.Medium;
            TelemetryCheckBox.Location = new Point(149, 118);
            TelemetryCheckBox.Margin = new Padding(3, 10, 3, 3);
            TelemetryCheckBox.Name = "TelemetryCheckBox";
            TelemetryCheckBox.Size = new Size(233, 19);
            TelemetryCheckBox.TabIndex = 6;
            TelemetryCheckBox.Text = "Send &usage data to LanraTec";
            TelemetryCheckBox.UseSelectable = true;
            //
            // TelemetryLabel
            //
            TelemetryLabel.AutoSize = true;
            TelemetryLabel.CausesValidation = false;
            TelemetryLabel.Location = new Point(6, 118);
            TelemetryLabel.Margin = new Padding(3, 10, 3, 0);
            TelemetryLabel.Name = "TelemetryLabel";
            TelemetryLabel.Size = new Size(66, 19);
            TelemetryLabel.TabIndex = 5;
            TelemetryLabel.Text = "Telemetry";
            //
            // AdvancedTabPage
            //
            AdvancedTabPage.Controls.Add(SelectHL7FolderButton);
            AdvancedTabPage.Controls.Add(HL7ImportFolderTextBox);
            AdvancedTabPage.Controls.Add(HL7ImportFolderLabel);
            AdvancedTabPage.Controls.Add(TimeoutLabel);
            AdvancedTabPage.Controls.Add(EnvironmentLabel);
            AdvancedTabPage.Controls.Add(EnvironmentComboBox);
            AdvancedTabPage.Controls.Add(TimeoutNumericUpDown);
            AdvancedTabPage.Controls.Add(SecondsLabel);
            AdvancedTabPage.HorizontalScrollbarBarColor = true;
            AdvancedTabPage.HorizontalScrollbarHighlightOnWheel = false;
            AdvancedTabPage.HorizontalScrollbarSize = 10;
            AdvancedTabPage.Location = new Point(4, 38);
            AdvancedTabPage.Name = "AdvancedTabPage";
            AdvancedTabPage.Padding = new Padding(3);
            AdvancedTabPage.Size = new Size(449, 240);
            AdvancedTabPage.TabIndex = 1;
            AdvancedTabPage.Text = "Advanced";
            AdvancedTabPage.UseVisualStyleBackColor = true;
            AdvancedTabPage.VerticalScrollbarBarColor = true;
            AdvancedTabPage.VerticalScrollbarHighlightOnWheel = false;
            AdvancedTabPage.VerticalScrollbarSize = 10;
            //
            // SelectHL7FolderButton
            //
            SelectHL7FolderButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            SelectHL7FolderButton.BackColor = Color.White;
            SelectHL7FolderButton.CausesValidation = false;
            SelectHL7FolderButton.Cursor = Cursors.Hand;
            SelectHL7FolderButton.FontSize = MetroButtonSize.Medium;
            SelectHL7FolderButton.FontWeight = MetroButtonWeight.Regular;
            SelectHL7FolderButton.Location = new Point(412, 93);
            SelectHL7FolderButton.Margin = new Padding(3, 10, 3, 3);
            SelectHL7FolderButton.Name = "SelectHL7FolderButton";
            SelectHL7FolderButton.Size = new Size(34, 25);
            SelectHL7FolderButton.TabIndex = 11;
            SelectHL7FolderButton.Text = "...";
            SelectHL7FolderButton.UseCustomBackColor = true;
            SelectHL7FolderButton.UseSelectable = true;
            SelectHL7FolderButton.Visible = false;
            SelectHL7FolderButton.Click += SelectHL7FolderButtonClick;
            //
            // HL7ImportFolderTextBox
            //
            HL7ImportFolderTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            HL7ImportFolderTextBox.CausesValidation = false;
            HL7ImportFolderTextBox.CustomButton.Image = null;
            HL7ImportFolderTextBox.CustomButton.Location = new Point(242, 1);
            HL7ImportFolderTextBox.CustomButton.Name = "";
            HL7ImportFolderTextBox.CustomButton.Size = new Size(23, 23);
            HL7ImportFolderTextBox.CustomButton.Style = MetroColorStyle.Blue;
            HL7ImportFolderTextBox.CustomButton.TabIndex = 1;
            HL7ImportFolderTextBox.CustomButton.Text = "...";
            HL7ImportFolderTextBox.CustomButton.Theme = MetroThemeStyle.Light;
            HL7ImportFolderTextBox.CustomButton.UseSelectable = true;
            HL7ImportFolderTextBox.CustomButton.Visible = false;
            HL7ImportFolderTextBox.FontSize = MetroTextBoxSize.Medium;
            HL7ImportFolderTextBox.Lines = new string[0];
            HL7ImportFolderTextBox.Location = new Point(146, 93);
            HL7ImportFolderTextBox.Margin = new Padding(3, 10, 3, 3);
            HL7ImportFolderTextBox.MaxLength = 100;
            HL7ImportFolderTextBox.Name = "HL7ImportFolderTextBox";
            HL7ImportFolderTextBox.PasswordChar = '\0';
            HL7ImportFolderTextBox.PromptText = "Select the HL7 import folder";
            HL7ImportFolderTextBox.ReadOnly = true;
            HL7ImportFolderTextBox.ScrollBars = ScrollBars.None;
            HL7ImportFolderTextBox.SelectedText = "";
            HL7ImportFolderTextBox.SelectionLength = 0;
            HL7ImportFolderTextBox.SelectionStart = 0;
            HL7ImportFolderTextBox.ShortcutsEnabled = true;
            HL7ImportFolderTextBox.ShowClearButton = true;
            HL7ImportFolderTextBox.Size = new Size(266, 25);
            HL7ImportFolderTextBox.TabIndex = 10;
            HL7ImportFolderTextBox.UseSelectable = true;
            HL7ImportFolderTextBox.Visible = false;
            HL7ImportFolderTextBox.WaterMark = "Select the HL7 import folder";
            HL7ImportFolderTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
            HL7ImportFolderTextBox.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            //
            // HL7ImportFolderLabel
            //
            HL7ImportFolderLabel.AutoSize = true;
            HL7ImportFolderLabel.CausesValidation = false;
            HL7ImportFolderLabel.Location = new Point(-1, 93);
            HL7ImportFolderLabel.Margin = new Padding(3, 10, 3, 0);
            HL7ImportFolderLabel.Name = "HL7ImportFolderLabel";
            HL7ImportFolderLabel.Size = new Size(118, 19);
            HL7ImportFolderLabel.TabIndex = 7;
            HL7ImportFolderLabel.Text = "&HL7 Import Folder";
            HL7ImportFolderLabel.Visible = false;
            //
            // SettingsForm
            //
            AcceptButton = OkButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = MetroFormBorderStyle.FixedSingle;
            CancelButton = CloseButton;
            ClientSize = new Size(500, 400);
            Controls.Add(SettingsTabControl);
            Controls.Add(OkButton);
            Controls.Add(CloseButton);
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsForm";
            Resizable = false;
            ShadowType = MetroFormShadowType.AeroShadow;
            Text = "Settings";
            Load += SettingsFormLoad;
            ((ISupportInitialize)TimeoutNumericUpDown).EndInit();
            SettingsTabControl.ResumeLayout(false);
            PracticeTabPage.ResumeLayout(false);
            PracticeTabPage.PerformLayout();
            ConnectionTabPage.ResumeLayout(false);
            ConnectionTabPage.PerformLayout();
            ((ISupportInitialize)ApiNumericUpDown).EndInit();
            PractitionerTabPage.ResumeLayout(false);
            PractitionerTabPage.PerformLayout();
            AdvancedTabPage.ResumeLayout(false);
            AdvancedTabPage.PerformLayout();
            ResumeLayout(false);
        }
    }
}
