/*
 * Loads documents into a shared list and checks each one for matching text through a background
 * worker. Documents come from a file dialog, a web page or the clipboard, and go into the static
 * appDataList. Its CollectionChanged handler copies each new item into _appBindingSource, which
 * feeds the results grid. The binding source's Position picks the current document, and both the
 * UI handlers and the worker read or write that document through GetCurrentDocument. A check
 * splits each document into shingles and looks them up in parallel. CollectResults then matches
 * the results against the editor text, and progress travels through ReportProgress to
 * UpdateProgress. Settings are copied from the controls by StoreCheckMethod before a check and put
 * back by RestoreCheckMethod when the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using iTextSharp.text.pdf;
using PFSearch;
using Settings = PlagiarismFinder.Properties.Settings;

/// <summary>
/// Main application form.
/// </summary>
public sealed class PlagiarismForm : KryptonForm
{
    /// <summary>
    /// Counter that the parallel lookup advances with Interlocked. DoWork resets it to 1 for each
    /// document, and loading files sets it to 0.
    /// </summary>
    private int _progressIndex;
    private int progressCheckWordCount;
    /// <summary>
    /// Index of the document being checked, or of the row the user selected.
    /// </summary>
    private int progressSlice;
    /// <summary>
    /// Set when a check starts. Together with isCheckActive being false, it makes _checkBtn_Click
    /// refuse any further check.
    /// </summary>
    private bool checkProgressBar;
    /// <summary>
    /// True only when PrepareForm finds licData.Enabled false. When it is false, only one check and
    /// only the first document of a run are allowed.
    /// </summary>
    private bool isCheckActive;
    private IContainer components;
    private OpenFileDialog _openFileDialog;
    private KryptonPanel _mainPanel;
    private KryptonPanel _editorContainerPanel;
    private KryptonPanel _editorPanel;
    private KryptonRichTextBox _rtfEditor;
    private KryptonPanel _progressPanel;
    private ProgressBar _progressBar;
    private KryptonButton _reportBtn;
    private KryptonButton _cancelBtn;
    private KryptonButton _checkBtn;
    private KryptonGroup _settingsGroup;
    private KryptonGroupBox _checkMethodGroup;
    private KryptonGroupBox _searchEnginesGroup;
    private KryptonCheckBox AskCheckbox;
    private KryptonCheckBox BingCheckbox;
    private KryptonCheckBox YahooCheckbox;
    private KryptonCheckBox GoogleCheckbox;
    private KryptonGroupBox _documentInfoGroup;
    private KryptonLabel _fileNameCaptionLabel;
    private KryptonLabel _wordCountLabel;
    private KryptonLabel _wordCountCaptionLabel;
    private KryptonLabel _fileNameLabel;
    private KryptonNumericUpDown _accuracyText;
    private KryptonLabel _accuracyLabel;
    private KryptonRadioButton _thoroughCheckRadio;
    private KryptonRadioButton _fastCheckRadio;
    private KryptonHeaderGroup _headerGroup;
    private NotifyIcon systemIcon;
    private KryptonButton _credentialsBtn;
    private KryptonButton _supportBtn;
    private KryptonButton _webPageBtn;
    private KryptonButton _loadUrl;
    private KryptonButton _loadFile;
    private Panel _settingsPanel;
    private Panel _buttonsPanel;
    private ContextMenuStrip _trayMenu;
    private ToolStripSeparator _trayMenuSeparator;
    private ToolStripMenuItem _trayShowItem;
    private ToolStripMenuItem _trayExitItem;
    private ButtonSpecHeaderGroup _languageButtonSpec;
    private KryptonContextMenu _languageMenu;
    private KryptonContextMenuItems _languageMenuItems;
    private KryptonContextMenuItem _firstLanguageItem;
    private KryptonContextMenuItem _secondLanguageItem;
    private KryptonContextMenuItem _fourthLanguageItem;
    private KryptonLinkLabel _ignoredUrlsLink;
    private KryptonCheckBox WikipediaCheckbox;
    private KryptonCheckBox GoogleBooksCheckbox;
    private KryptonGroupBox _resultsGroup;
    private KryptonButton _removeDocBtn;
    private KryptonButton _moveDocAbove;
    private KryptonButton _moveToDown;
    private KryptonDataGridView _resultsTable;
    private KryptonButton _pasteToDoc;
    private KryptonCheckBox automaticLocalReportCheckbox;
    private KryptonLabel _autoSaveReportFolder;
    private FolderBrowserDialog folderBrowserDialog1;
    private KryptonContextMenuItem _thirdLanguageItem;
    /// <summary>
    /// Sits between appDataList and the grid. Its Position decides which document
    /// GetCurrentDocument returns, so the worker moves Position before it touches a document.
    /// </summary>
    private BindingSource _appBindingSource = new BindingSource();
    private BackgroundWorker _checkBackgroundWorker = new BackgroundWorker();
    /// <summary>
    /// The editor's RTF right after the designer set it up. It is used to clear the editor,
    /// including any images, before other content is loaded.
    /// </summary>
    private string defaultRTFValue = string.Empty;
    /// <summary>
    /// Used only to fill in the launch-limit message.
    /// </summary>
    private int defaultChecksLimit = 10;
    /// <summary>
    /// Passed to each check as RestrictedUrls. The list editor dialog replaces the whole list when
    /// it closes with OK.
    /// </summary>
    private List<string> ignoredUrlsList = new List<string>();

    #region Constructor

    /// <summary>
    /// Create new instance: initialize user interface components and
    /// background worker object.
    /// </summary>
    public PlagiarismForm()
    {
        // Must run first, because the next line reads the RTF of the editor that it creates.
        InitializeComponent();

        // Keeps the blank editor state, so later resets do not need the designer again.
        defaultRTFValue = _rtfEditor.Rtf;

        // būvējam progresa statusa izmaiņas paraleli verificēšanai
        _checkBackgroundWorker.WorkerReportsProgress = _checkBackgroundWorker.WorkerSupportsCancellation = true;
        // All three handlers are wired before any RunWorkerAsync call. ProgressChanged and
        // RunWorkerCompleted run on the UI thread, so they can touch controls directly.
        _checkBackgroundWorker.DoWork += _checkBackgroundWorker_DoWork;
        _checkBackgroundWorker.ProgressChanged += _checkBackgroundWorker_ProgressChanged;
        _checkBackgroundWorker.RunWorkerCompleted += _checkBackgroundWorker_RunWorkerCompleted;

        // aktivizējam valodu
        LocalizationHelper.ApplyCulture(this, Settings.Default.locale);

        // The first grid column is bound through DataPropertyName to a property of each Document.
        DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
        nameColumn.CellTemplate.Style.SelectionForeColor = Color.Black;
        nameColumn.DataPropertyName = StringDecryptor.DecodeString(-1377861243);
        nameColumn.Name = StringDecryptor.DecodeString(-1377861132);
        nameColumn.Width = 50;
        nameColumn.Resizable = DataGridViewTriState.False;
        _resultsTable.Columns.Add(nameColumn);

        // The progress bar column is added second, at index 1, which is the cell index that
        // UpdateProgress writes.
        DataGridViewColumn progressColumn = new PercentageBarColumn();
        progressColumn.DataPropertyName = StringDecryptor.DecodeString(-1377861125);
        progressColumn.Name = StringDecryptor.DecodeString(-1377861161);
        progressColumn.Resizable = DataGridViewTriState.False;
        _resultsTable.Columns.Add(progressColumn);

        // stop loading columns automaticly
        _resultsTable.AutoGenerateColumns = false;
        // New items in appDataList are pushed into the binding source, and each change to the
        // binding source rebinds the grid.
        appDataList.CollectionChanged += AppDataList_CollectionChanged;
        _appBindingSource.ListChanged += _appBindingSource_ListChanged;
    }

    #endregion Constructor

    // a list for keeping src of loaded file or url information,
    // static since the same collection is always binded, despite where object instance is created
    private static ObservableCollection<Document> appDataList = new ObservableCollection<Document>();
    /// <summary>
    /// Static flag that is true while a check runs. Key presses and language switches check it, so
    /// they do not re-enable the check button during a run.
    /// </summary>
    private static bool isProcessActive = false;

    /// <summary>
    /// Runs once the form is shown. It restores the controls and the language button first, so they
    /// are set even if the form closes right after.
    /// </summary>
    private void PrepareForm()
    {
        RestoreCheckMethod();
        SetLanguageButton();

        // Without a connection, the form closes before any license request is made.
        if (!GeneralUtils.IsInternetConnectionAvailable())
        {
            MessageBox.Show(strings.BadInternetConnection, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Close();
            return;
        }

        // Verbose is treated as a failure to reach the license server. Enabled marks limited mode,
        // in which Retries counts the launches left.
        ScanOptions licData = LicenseManager.CheckLicense();

        if (licData.Verbose)
        {
            MessageBox.Show(strings.LicenseServerConnectionError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
            return;
        }

        if (licData.Enabled)
        {
            // The title shows the remaining launches, with negative values shown as 0. For
            // example, Retries of -2 is shown as 0.
            Text += StringDecryptor.DecodeString(-1377861178) + (licData.Retries < 0 ? 0 : licData.Retries) + StringDecryptor.DecodeString(-1377861169);

            // pārbaudīs vai palaišanas limits beidzies
            if (licData.Retries <= 0)
            {
                // When no launches are left, the user must enter credentials. Cancel exits the
                // application, and OK exits as well if the earlier license data had Verbose set.
                MessageBox.Show(string.Format(strings.DemoLaunchLimitAlert, defaultChecksLimit), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                var credentialsForm = new CredentialsForm();

                DialogResult result = credentialsForm.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                    Environment.Exit(0);
                }
                else if (result == DialogResult.OK && licData.Verbose)
                {
                    Environment.Exit(0);
                }
                // Any other dialog result restarts the application, so PrepareForm checks the
                // license again with the new credentials.
                Application.Restart();
                return;
            }
        }
        else
        {
            // Full mode lifts the one-check limit. The credentials button is no longer needed, and
            // RestoreUI keeps it disabled.
            isCheckActive = true;
            _credentialsBtn.Enabled = false;
        }
    }

    /// <summary>
    /// Read text from *.doc file
    /// </summary>
    /// <param name="filePath">*.doc file path</param>
    /// <returns>Text from file</returns>
    private string LoadDocFile(string filePath)
    {
        // Returns the extracted text, or null when the file cannot be opened. DataThreadLoadFiles
        // drops null and empty results.
        string result = string.Empty;

        // Only paths containing this substring try the DocxToText reader first. If that throws or
        // yields nothing, the Spire conversion below is used instead.
        if (filePath.Contains(StringDecryptor.DecodeString(-1377861342)))
        {
            //vispirms mēģinām kā docx faila formātu atvērt
            try
            {
                var oDocxToText = new DocxToText(filePath);
                result = oDocxToText.ExtractText();
            }
            catch (Exception)
            {
            }
            if (!String.IsNullOrEmpty(result))
            {
                return result;
            }
        }

        // Spire opens the file in any format it supports, so older Word formats go through the
        // same text extractor as docx.
        Spire.Doc.Document doc = new Spire.Doc.Document();

        // izmantojam spire aizkulises lai vecāka dok formātu nolasītu
        try
        {
            // loading the document
            doc.LoadFromFile(filePath);

            // The document is saved as OOXML to a fixed name in the temp folder and read back with
            // DocxToText. Every load reuses that temp file.
            doc.SaveToFile(System.IO.Path.GetTempPath() + StringDecryptor.DecodeString(-1377861506), Spire.Doc.FileFormat.OOXML);
            result = new DocxToText(System.IO.Path.GetTempPath() + StringDecryptor.DecodeString(-1377861506)).ExtractText();
        }
        catch (Exception)
        {
            // A load or conversion failure shows the error and returns null, so the file is
            // skipped.
            MessageBox.Show(string.Format(strings.ErrorOpeningFile, Path.GetFileName(filePath)),
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return null;
        }

        // invoke obligāti jalieto, citādi wordu XML netiek kārtīgi nolasīti, kļūdas
        _rtfEditor.Invoke(new MethodInvoker(() =>
        {
            try
            {
                // A second copy is saved as RTF in the temp folder. If this fails, a message is
                // shown, but the text extracted above is still returned.
                doc.SaveToFile(System.IO.Path.GetTempPath() + @"\plugin_temp.rtf", Spire.Doc.FileFormat.Rtf);
            }
            catch (Exception)
            {
                MessageBox.Show(String.Format(strings.ErrorOpeningFile, Path.GetFileName(filePath)),
                                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }));

        return result;
    }

    /// <summary>
    /// Show check progress of the current document in the table, progress bar and tray icon
    /// </summary>
    /// <param name="progress">Progress percentage</param>
    public void UpdateProgress(int progress)
    {
        // Calls from other threads are forwarded to the UI thread, so any thread may call this
        // method.
        if (InvokeRequired)
        {
            Invoke(new Action<int>(UpdateProgress), progress);
            return;
        }

        if (_appBindingSource.Current != null)
        {
            // Writes the value both to the grid cell and to the document itself.
            // _resultsTable_SelectionChanged later reads the stored value back into the progress
            // bar.
            _resultsTable.Rows[_appBindingSource.Position].Cells[1].Value = progress;
            ((Document)_appBindingSource.Current).CheckProgress = progress;
        }
        _progressBar.Value = progress;

        // The tray tooltip shows overall progress across all documents as (progress + 100 ×
        // Position) / Count. For example, with 3 documents, the second at 50% gives (50 + 100) / 3
        // = 50.
        if (progress > 0)
        {
            systemIcon.Text = ProductName + StringDecryptor.DecodeString(-1377861354) + strings.TrayIconChecked + StringDecryptor.DecodeString(-1377861354)
                + Math.Round(((decimal)progress + 100 * _appBindingSource.Position) / _appBindingSource.Count, 0)
                + StringDecryptor.DecodeString(-1377860017);
            return;
        }
        // At zero progress, the tooltip shows only the product name.
        systemIcon.Text = ProductName;
    }

    /// <summary>
    /// Open *.pdf file and read text from it
    /// </summary>
    /// <param name="pdfFilePath">*.pdf file path</param>
    /// <returns>Text string from *.pdf file</returns>
    public string ExtractPdfText(string pdfFilePath)
    {
        // Text from all pages is collected here. A missing file returns an empty string, which the
        // loader treats as nothing to add.
        StringBuilder text = new StringBuilder();

        if (File.Exists(pdfFilePath))
        {
            PdfReader pdfReader = null;
            try
            {
                pdfReader = new PdfReader(pdfFilePath);

                // iTextSharp numbers pages from 1, so the loop runs up to and including
                // NumberOfPages.
                for (int page = 1; page <= pdfReader.NumberOfPages; page++)
                {
                    // Each page gets a new extraction strategy, because the strategy keeps the
                    // text it has collected.
                    iTextSharp.text.pdf.parser.ITextExtractionStrategy strategy = new iTextSharp.text.pdf.parser.SimpleTextExtractionStrategy();
                    string parsedPage = iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(pdfReader, page, strategy);
                    // Each page is run through UTF-8 and back before cleanup, which keeps every
                    // character. The pages are then joined with no separator.
                    parsedPage = Encoding.UTF8.GetString(Encoding.Convert(Encoding.UTF8, Encoding.UTF8, Encoding.UTF8.GetBytes(parsedPage)));
                    // Each page goes through two fixed string replacements before it is appended.
                    parsedPage = parsedPage.Replace(StringDecryptor.DecodeString(-1377861103), StringDecryptor.DecodeString(-1377861113)).Replace(StringDecryptor.DecodeString(-1377861108), string.Empty);
                    text.Append(parsedPage);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(strings.ErrorOpeningFile, Path.GetFileName(pdfFilePath)),
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // As in LoadDocFile, a file that cannot be read gives null, which DataThreadLoadFiles skips.
                return null;
            }
            finally
            {
                // The reader is closed on success and on failure, so the file is not left open.
                if (pdfReader != null) pdfReader.Close();
            }
        }
        return text.ToString();
    }

    /// <summary>
    /// Perform actions on closing form
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Cancel event data</param>
    private void PlagiarismForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Saves the current check options whenever the form closes, whether through the window or
        // the tray Exit item.
        StoreCheckMethod();
        // The tray icon goes with the window: under Mono, one left to the finalizer can hang the exit.
        systemIcon.Dispose();
    }

    /// <summary>
    /// Change form state on form resize
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    private void PlagiarismForm_Resize(object sender, EventArgs e)
    {
        // Minimizing hides the form from the taskbar. Only the tray icon stays, with a short
        // balloon tip, and it is the way back to the form.
        if (FormWindowState.Minimized == WindowState)
        {
            systemIcon.Visible = true;
            systemIcon.BalloonTipText = string.Format(strings.TrayIconText, ProductName);
            systemIcon.BalloonTipTitle = StringDecryptor.DecodeString(-1377861003);
            systemIcon.BalloonTipIcon = ToolTipIcon.Info;
            systemIcon.ShowBalloonTip(500);
            Hide();
            return;
        }
        // When the form returns to Normal, the tray icon is hidden again.
        if (WindowState == FormWindowState.Normal)
        {
            systemIcon.Visible = false;
        }
    }

    /// <summary>
    /// Check whether at least one search engine is selected
    /// </summary>
    private bool ValidateSearchEngineSelection()
    {
        // At least one of the six source checkboxes must be ticked, or the check does not start.
        if (
            !AskCheckbox.Checked &&
            !BingCheckbox.Checked &&
            !GoogleCheckbox.Checked &&
            !YahooCheckbox.Checked &&
            !GoogleBooksCheckbox.Checked &&
            !WikipediaCheckbox.Checked)
        {
            MessageBox.Show(strings.searchEngineNotification, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        return true;
    }

    #region Check

    /// <summary>
    /// Starts a check of every loaded document. The validation and saving of settings come first,
    /// because DoWork reads the options only from Settings.
    /// </summary>
    private void _checkBtn_Click(object sender, EventArgs e)
    {
        if (!ValidateSearchEngineSelection()) return;
        StoreCheckMethod(); // saglubina izvēltas pārbaudes metodes

        // darba noritēšanas laikā docs nav pieejams un rich text konvertēšana var novest pie sprēgāšanām
        if (_checkBackgroundWorker.IsBusy) return;

        // A lost connection closes the whole form, not just this check.
        if (!GeneralUtils.IsInternetConnectionAvailable())
        {
            MessageBox.Show(strings.BadInternetConnection, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Close();
            return;
        }

        // In limited mode, checkProgressBar stays true after the first check, so any later press
        // is refused.
        if (!isCheckActive && checkProgressBar)
        {
            MessageBox.Show(strings.OneCheckAllowedAlert, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // The plain text is kept, the RTF is reset, and the text is written back with two fixed
        // replacements, which drops any formatting.
        string tempRTFValue = _rtfEditor.Text;
        _rtfEditor.Rtf = defaultRTFValue; // We need default (unchaged RTF) in case there are images
        _rtfEditor.Text = tempRTFValue.Replace(StringDecryptor.DecodeString(-1377861035), StringDecryptor.DecodeString(-1377861027)).Replace(StringDecryptor.DecodeString(-1377861054), StringDecryptor.DecodeString(-1377861108));

        // flags for user interface logic
        isProcessActive = true;
        // all buttons disable while checking
        _reportBtn.Enabled = _checkBtn.Enabled = _credentialsBtn.Enabled = _supportBtn.Enabled = _webPageBtn.Enabled = _loadFile.Enabled = _loadUrl.Enabled = _resultsGroup.Enabled = _settingsPanel.Enabled = false;
        // Cancel is the only button left enabled. RestoreUI turns the rest back on when the worker
        // completes.
        _cancelBtn.Enabled = true;
        _progressBar.Value = 0;
        // Marks the limited-mode check as used before the worker starts.
        checkProgressBar = true;
        // The IsBusy test above keeps this call from running while the worker is busy.
        _checkBackgroundWorker.RunWorkerAsync();
    }

    #endregion Check

    #region checkBackgroundWorker

    private void _checkBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // The criteria are built once per run from Settings. ShingleLength comes from the accuracy
        // control, which allows 2 to 50.
        var plCheckCriteria = new CheckCriteria
            {
                IsUsingAsk = Settings.Default.useAsk,
                IsUsingGoogle = Settings.Default.useGoogle,
                IsUsingYahoo = Settings.Default.useYahoo,
                IsUsingBing = Settings.Default.useBing,
                IsUsingGoogleBooks = Settings.Default.useGbooks,
                IsUsingGoogleScholar = Settings.Default.usegSchool,
                IsUsingWikipedia = Settings.Default.useWiki,
                RestrictedUrls = ignoredUrlsList,
                IsFastCheck = Settings.Default.checkIntensity == 0,
                ShingleLength = Settings.Default.accuracy
            };

        // Documents are checked in grid order. The count is read on each pass, so it reflects the
        // binding source at that moment.
        for (int j = 0; j < _appBindingSource.Count; j++)
        {
            // the lesser proccessor the better, a try to garantuee that proccess will stop by user
            if (_checkBackgroundWorker.CancellationPending)
            {
                // Setting Cancel makes RunWorkerCompleted report the run as cancelled. The flag is
                // tested only between documents, so a document already started runs to the end.
                e.Cancel = true;
                return;
            }

            // restriction to trial users, they have to buy full version to proceed checking second document
            if (!isCheckActive && j == 1)
            {
                // Limited mode stops after the first document. It returns without setting Cancel,
                // so the completion handler reports the run as finished.
                MessageBox.Show(string.Format(strings.OneCheckAllowedAlert, StringDecryptor.DecodeString(-1377861046)), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // _progressIndex restarts at 1 for each document, so the first finished part reports a
            // small, non-zero step.
            _progressIndex = 1;
            progressSlice = j;

            // Moving the binding source's Current to row j makes the GetCurrentDocument calls below
            // resolve to document j.
            _resultsTable.Invoke(new MethodInvoker(() =>
            {
                _appBindingSource.Position = j;
                // setting row index selection, so user could see which document is being checked
                _resultsTable.Rows[j].Selected = true;
            }));
            // A document is skipped only if it is CHECKED and its progress is above 80. For
            // example, CHECKED at 100 is skipped, CHECKED at 80 is checked again, and INPROGRESS
            // is always checked.
            if (GetCurrentDocument().CurrentStatus != CheckStatus.CHECKED || GetCurrentDocument().CheckProgress <= 80)
            {
                GetCurrentDocument().CurrentStatus = CheckStatus.INPROGRESS; // statusa maiņa
                // Builds shingles from the document text. In fast mode, the shingle length setting
                // is passed along but the fast flag decides how they are built.
                List<Shingle> shingles = TextUtils.GetShinglesByCriteria(plCheckCriteria.IsFastCheck, plCheckCriteria.ShingleLength, GetCurrentDocument().Text);

                progressCheckWordCount = shingles.Count;
                List<Shingle> shinglesSlicedSplit = TextUtils.GetShinglesForDataLoad(shingles);

                // The shingles are split into groups, and each group is looked up by its own
                // parallel task.
                List<List<Shingle>> shingleParts = TextUtils.SplitList(shinglesSlicedSplit, 10);
                List<ResultShingle> shinglesSlicedLookup = new List<ResultShingle>();

                // With 4 parts, the finished parts report 100 × 1/5 = 20, then 40, 60 and 80. The
                // value 100 comes only after the results are collected below.
                Parallel.ForEach(shingleParts, (part, loop) =>
                {
                    // Each task makes its own lookup object, so tasks do not share lookup state.
                    ResultShingleDbLookup lookup = new ResultShingleDbLookup();
                    var results = lookup.PerformLookup(part, plCheckCriteria);
                    // The parts run at once, so they take turns on the shared list.
                    if (results.Count > 0)
                        lock (shinglesSlicedLookup) shinglesSlicedLookup.AddRange(results);
                    // _progressIndex starts at 1, so it counts the finished parts plus one.
                    _checkBackgroundWorker.ReportProgress(100 * (Interlocked.Increment(ref _progressIndex) - 1) / (shingleParts.Count + 1));
                });

                // Runs after every part has finished, because Parallel.ForEach returns only then.
                CollectResults(shinglesSlicedLookup, plCheckCriteria);

                // When enabled, a PDF report is written for each document as soon as that
                // document's results are ready.
                if (automaticLocalReportCheckbox.Checked)
                {
                    AutoSaveReport();
                }

                // Runs on the UI thread, because it reads the editor's RTF. It also stores that
                // RTF on the document and marks the document CHECKED.
                _rtfEditor.Invoke(new MethodInvoker(saveRichTextValue));
                _checkBackgroundWorker.ReportProgress(100);
            }
        }
    }

    private void CollectResults(List<ResultShingle> shinglesSliced, CheckCriteria plCheckCriteria)
    {
        // With no lookup results, the method returns at once and the document's status is left as
        // it was.
        if (shinglesSliced == null) return;

        // Runs on the UI thread, because Find works on the editor control.
        List<string> newText = new List<string>();

        _rtfEditor.Invoke(new MethodInvoker(() =>
        {
            foreach (var shingle in shinglesSliced)
            {
                // Only spaces are trimmed before splitting, so a text made only of spaces splits
                // into one empty word instead of zero.
                var sliceWords = shingle.text.Trim(new char[] { ' ' }).Split(new char[] { ' ' });

                // just to make sure this does not happend
                if (sliceWords.Length == 0 || string.IsNullOrEmpty(shingle.text)) continue;

                // Only shingles whose text the editor's Find locates go on to the matching step.
                if (_rtfEditor.Find(shingle.text.Trim()) != -1)
                {
                    // All spaces are removed from the stored text, so it has the same form as the
                    // word values it is compared with below.
                    newText.Add(shingle.text.Replace(" ", string.Empty));
                }
            }
        }));

        // In fast mode, each found text becomes one entry. In thorough mode, every accuracy-many
        // consecutive texts are joined into one entry, and a shorter remainder is dropped. For
        // example, accuracy 3 and 7 texts give 2 entries, and 1 text is discarded.
        List<string> temp = new List<string>(), shingleList = new List<string>();
        foreach (var text in newText)
        {
            temp.Add(text);

            if (plCheckCriteria.IsFastCheck)
                shingleList.Add(text);
            else if (temp.Count == Settings.Default.accuracy)
            {
                shingleList.Add(string.Join(StringDecryptor.DecodeString(-1377861354), temp.ToArray()));
                temp = new List<string>();
            }
        }
        newText = shingleList;

        // The entries are split into groups for Parallel.ForEach. The lock inside means only one
        // group is processed at a time.
        var selShingles = TextUtils.SplitList(newText, 200);
        int totalResults = 0;
        int totalComparedResult = 0;
        Parallel.ForEach(selShingles, (selShingle, loop) =>
        {
            // The parts share the counters and the results, so they take turns.
            lock (selShingles)
            {
                foreach (var shingle in selShingle)
                {
                    totalResults++;

                    // Takes the first lookup result whose word equals the entry. Entries with no
                    // such result still count toward the total.
                    var dbItem = shinglesSliced.Where(q => q.word.Equals(shingle)).FirstOrDefault();
                    if (dbItem != null)
                    {
                        totalComparedResult++;
                        var searchResults = GetCurrentDocument().SearchResult;
                        // There is one result per pair of source URL and engine. Later matches on
                        // the same pair only add their shingle to it.
                        var searchItem = searchResults.Where(q => q.SearchUrl.Equals(dbItem.src) && q.SearchEngineName.Equals(dbItem.enginename)).FirstOrDefault();
                        if (searchItem == null)
                        {
                            searchItem = new PlagiarismSearchResultData(dbItem.src, shingle, dbItem.enginename, plCheckCriteria);
                            searchResults.Add(searchItem);
                        }
                        else
                        {
                            searchItem.Shingles.Add(shingle);
                        }
                    }
                }
            }
        });
        // The share of entries with a lookup match, rounded. For example, 45 of 60 gives 75. The
        // divisor 1 for an empty list makes the result 0 instead of a division error.
        GetCurrentDocument().PlagiarismPercentage = Math.Round((decimal)totalComparedResult / (totalResults == 0 ? 1 : totalResults) * 100, 0);

        // cik procentiem ir tie vārdi atbilstīgi
        var sCurrentDocument = GetCurrentDocument();
        var searchResult = sCurrentDocument.SearchResult;
        // Total number of matched shingles across all sources. It is the base for each source's
        // share.
        int count = searchResult.Sum(i => i.Shingles.Count);
        foreach (var plSearchResult in sCurrentDocument.SearchResult)
        {
            // Each source's share of all matched shingles. For example, sources with 3 and 1
            // shingles get 75 and 25.
            plSearchResult.Percentage = plSearchResult.Shingles.Count * 100M / count;
        }

        // Sorting from highest to lowest percentage puts the strongest source first for the
        // report.
        GetCurrentDocument().SearchResult = sCurrentDocument.SearchResult.OrderByDescending(q => q.Percentage).ToList();
        GetCurrentDocument().CurrentStatus = CheckStatus.CHECKED;
    }

    /// <summary>
    /// Builds a report form only to export it as a PDF. The form is never shown.
    /// </summary>
    private void AutoSaveReport()
    {
        var reportForm = new PlagiarismReportForm(GetCurrentDocument());
        // Files go into a subfolder of the chosen folder, named after today's short date. It is
        // created on first use.
        string defaultPath = Settings.Default.autosaveReportFolder + StringDecryptor.DecodeString(-1377860686) + DateTime.Now.ToShortDateString();
        if (!Directory.Exists(defaultPath))
        {
            Directory.CreateDirectory(defaultPath);
        }
        // The file name combines the document name, its extension with the dot replaced by an
        // underscore, and the time with colons replaced by dashes, since colons are not allowed in
        // Windows file names.
        reportForm.ExportPdf(defaultPath + StringDecryptor.DecodeString(-1377860678)
            + GetCurrentDocument().FileName + GetCurrentDocument().FileExtension.Replace('.', '_')
            + StringDecryptor.DecodeString(-1377860717) + DateTime.Now.ToLongTimeString().Replace(':', '-') + StringDecryptor.DecodeString(-1377861078));
    }

    /// <summary>
    /// Last action of backgrund woker, meant to restore user interface
    /// </summary>
    private void _checkBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Cancellation is tested before Error, so a cancelled run shows only the cancelled
        // message.
        if (e.Cancelled)
        {
            MessageBox.Show(strings.CheckCancelled, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (e.Error != null)
        {
            MessageBox.Show(strings.Error + StringDecryptor.DecodeString(-1377860709) + e.Error, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
            MessageBox.Show(strings.CheckFinished, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        // The UI is restored after every outcome, including errors thrown in DoWork.
        RestoreUI();
    }

    /// <summary>
    /// Forwards the worker's percentage. BackgroundWorker raises this event on the UI thread.
    /// </summary>
    private void _checkBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        UpdateProgress(e.ProgressPercentage);
    }

    #endregion checkBackgroundWorker

    #region Cancel

    /// <summary>
    /// CancelAsync only sets a flag that DoWork reads between documents. The wait cursor stays
    /// until RestoreUI sets the arrow again.
    /// </summary>
    private void _cancelBtn_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        _checkBackgroundWorker.CancelAsync();
    }

    #endregion Cancel

    #region RestoreUI

    /// <summary>
    /// Enable buttons and group boxes
    /// </summary>
    private void RestoreUI()
    {
        // Clearing the flag lets key presses and language switches enable the check button again.
        isProcessActive = false;

        // Turns on every control that _checkBtn_Click turned off, plus _settingsGroup.
        _checkBtn.Enabled =
        _credentialsBtn.Enabled =
        _supportBtn.Enabled =
        _webPageBtn.Enabled =
        _loadFile.Enabled =
        _loadUrl.Enabled =
        _reportBtn.Enabled =
        _settingsGroup.Enabled =
        _settingsPanel.Enabled =
        _resultsGroup.Enabled = true;

        _cancelBtn.Enabled = false;

        // In full mode, the credentials button stays disabled, as PrepareForm set it.
        if (isCheckActive)
        {
            _credentialsBtn.Enabled = false;
        }
        Cursor = Cursors.Arrow;
    }

    #endregion RestoreUI

    #region Settings

    /// <summary>
    /// Copies the controls into Settings and saves them to disk. DoWork and PrepareForm read these
    /// values back.
    /// </summary>
    private void StoreCheckMethod()
    {
        Settings.Default.useAsk = AskCheckbox.Checked;
        Settings.Default.useGoogle = GoogleCheckbox.Checked;
        Settings.Default.useYahoo = YahooCheckbox.Checked;
        Settings.Default.useBing = BingCheckbox.Checked;
        Settings.Default.useGbooks = GoogleBooksCheckbox.Checked;
        Settings.Default.useWiki = WikipediaCheckbox.Checked;
        // 1 means thorough and 0 means fast. DoWork treats only 0 as a fast check.
        Settings.Default.checkIntensity = _thoroughCheckRadio.Checked ? 1 : 0;
        Settings.Default.accuracy = Convert.ToInt32(_accuracyText.Value);
        Settings.Default.autosaveReport = automaticLocalReportCheckbox.Checked;
        Settings.Default.autosaveReportFolder = _autoSaveReportFolder.Text;
        Settings.Default.Save();
    }

    /// <summary>
    /// The reverse of StoreCheckMethod. It is called from PrepareForm before the license checks.
    /// </summary>
    private void RestoreCheckMethod()
    {
        AskCheckbox.Checked = Settings.Default.useAsk;
        GoogleCheckbox.Checked = Settings.Default.useGoogle;
        YahooCheckbox.Checked = Settings.Default.useYahoo;
        BingCheckbox.Checked = Settings.Default.useBing;
        GoogleBooksCheckbox.Checked = Settings.Default.useGbooks;
        WikipediaCheckbox.Checked = Settings.Default.useWiki;
        _fastCheckRadio.Checked = Settings.Default.checkIntensity == 0;
        // Sets the thorough radio as the inverse of the fast one, so exactly one of them is
        // checked.
        _thoroughCheckRadio.Checked = !_fastCheckRadio.Checked;
        _accuracyText.Value = Settings.Default.accuracy;
        automaticLocalReportCheckbox.Checked = Settings.Default.autosaveReport;
        _autoSaveReportFolder.Text = Settings.Default.autosaveReportFolder;
    }

    #endregion Settings

    /// <summary>
    /// Create new report form instance and show it
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    private void _report_Click(object sender, EventArgs e)
    {
        // Opens a non-modal report for whichever document is current in the binding source.
        PlagiarismReportForm resultForm = new PlagiarismReportForm(GetCurrentDocument());
        resultForm.Show();
    }

    private void PlagiarismForm_Shown(object sender, EventArgs e)
    {
        // Runs after Load, so the splash screen is already closed when the checks and any dialogs
        // appear.
        PrepareForm();
    }

    #region Language

    private void _firstLanguageItem_Click(object sender, EventArgs e)
    {
        // The editor's RTF is saved before ApplyCulture and put back afterwards, so the loaded
        // content survives the culture change. The other three language handlers follow the same
        // steps.
        string rtf = _rtfEditor.Rtf;
        LocalizationHelper.ApplyCulture(this, StringDecryptor.DecodeString(-1377860722));
        // Saving the locale makes the constructor and SetLanguageButton use it on the next start.
        Settings.Default.locale = StringDecryptor.DecodeString(-1377860722);
        Settings.Default.Save();
        _rtfEditor.Rtf = rtf;
        _languageButtonSpec.Image = LocalizedResources.GetFirstLanguageImage();
        _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860617);
        // Re-enables the buttons that match the current state after the controls are reloaded.
        UpdateButtonsState();
        Refresh();
    }

    private void _secondLanguageItem_Click(object sender, EventArgs e)
    {
        string rtf = _rtfEditor.Rtf;
        // Same steps as _firstLanguageItem_Click, with the second locale and image.
        LocalizationHelper.ApplyCulture(this, StringDecryptor.DecodeString(-1377859722));
        Settings.Default.locale = StringDecryptor.DecodeString(-1377859722);
        Settings.Default.Save();
        _rtfEditor.Rtf = rtf;
        _languageButtonSpec.Image = LocalizedResources.GetSecondLanguageImage();
        _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860615);
        UpdateButtonsState();
        Refresh();
    }

    private void _fourthLanguageItem_Click(object sender, EventArgs e)
    {
        string rtf = _rtfEditor.Rtf;
        // Same steps as _firstLanguageItem_Click, with the fourth locale and image.
        LocalizationHelper.ApplyCulture(this, StringDecryptor.DecodeString(-1377860629));
        Settings.Default.locale = StringDecryptor.DecodeString(-1377860629);
        Settings.Default.Save();
        _rtfEditor.Rtf = rtf;
        _languageButtonSpec.Image = LocalizedResources.GetFourthLanguageImage();
        _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860641);
        UpdateButtonsState();
        Refresh();
    }

    private void _thirdLanguageItem_Click(object sender, EventArgs e)
    {
        string rtf = _rtfEditor.Rtf;
        // Same steps as _firstLanguageItem_Click, with the third locale and image.
        LocalizationHelper.ApplyCulture(this, StringDecryptor.DecodeString(-1377859713));
        Settings.Default.locale = StringDecryptor.DecodeString(-1377859713);
        Settings.Default.Save();
        _rtfEditor.Rtf = rtf;
        _languageButtonSpec.Image = LocalizedResources.GetThirdLanguageImage();
        _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860664);
        UpdateButtonsState();
        Refresh();
    }

    /// <summary>
    /// Only enables buttons, never disables them. Check needs editor text and no running check, and
    /// Report needs a CHECKED current document.
    /// </summary>
    private void UpdateButtonsState()
    {
        Document document = GetCurrentDocument();
        if (_rtfEditor.Text.Length > 0 && !isProcessActive)
        {
            _checkBtn.Enabled = true;
        }
        if (document != null && document.CurrentStatus == CheckStatus.CHECKED)
        {
            _reportBtn.Enabled = true;
        }
    }

    /// <summary>
    /// Matches the saved locale against the four known values. An unknown or null locale leaves the
    /// first-language image set in the designer.
    /// </summary>
    private void SetLanguageButton()
    {
        string locale = Settings.Default.locale;
        if (locale == null) return;

        if (locale == StringDecryptor.DecodeString(-1377860722))
        {
            _languageButtonSpec.Image = LocalizedResources.GetFirstLanguageImage();
            _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860617);
        }
        else if (locale == StringDecryptor.DecodeString(-1377860629))
        {
            _languageButtonSpec.Image = LocalizedResources.GetFourthLanguageImage();
            _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860641);
        }
        else if (locale == StringDecryptor.DecodeString(-1377859722))
        {
            _languageButtonSpec.Image = LocalizedResources.GetSecondLanguageImage();
            _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860615);
        }
        else if (locale == StringDecryptor.DecodeString(-1377859713))
        {
            _languageButtonSpec.Image = LocalizedResources.GetThirdLanguageImage();
            _languageButtonSpec.Text = StringDecryptor.DecodeString(-1377860664);
        }
    }

    #endregion Language

    /// <summary>
    /// Keeps the splash screen up for 3 seconds by blocking the UI thread, before Shown fires.
    /// </summary>
    private void PlagiarismForm_Load(object sender, EventArgs e)
    {
        SplashForm splash = new SplashForm();
        splash.Show();
        Thread.Sleep(3000);
        splash.Close();
    }

    /// <summary>
    /// Returns null only when the list is empty. Otherwise it returns whichever document Position
    /// points at, so callers must set Position first.
    /// </summary>
    private Document GetCurrentDocument()
    {
        if (_appBindingSource.Count < 1)
        {
            return null;
        }
        return (Document)_appBindingSource.Current;
    }

    /// <summary>
    /// KeyPress fires before the key changes the text, so the length test sees the text as it was
    /// before this key.
    /// </summary>
    private void _rtfEditor_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!isProcessActive)
        {
            _checkBtn.Enabled = true;
        }
        if (_rtfEditor.Text.Length == 0)
        {
            _checkBtn.Enabled = false;
        }
        // Any edit makes the earlier report out of date, so Report is disabled until the next
        // check.
        _reportBtn.Enabled = false;
    }

    #region SettingsVisualTriggers

    private void _thoroughCheckRadio_CheckedChanged(object sender, EventArgs e)
    {
        // Accuracy can be edited only in thorough mode, the one mode in which CollectResults
        // groups entries by accuracy.
        _accuracyText.Enabled = true;
    }

    private void _fastCheckRadio_CheckedChanged(object sender, EventArgs e)
    {
        _accuracyText.Enabled = false;
    }

    #endregion SettingsVisualTriggers

    /// <summary>
    /// Open files which contain text to check
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _loadFile_Click(object sender, EventArgs e)
    {
        // A new dialog is made on each click, so the designer's _openFileDialog is not used here.
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.Filter = StringDecryptor.DecodeString(-1377861346);
        ofd.Multiselect = true;
        ofd.Title = StringDecryptor.DecodeString(-1377861069);

        if (ofd.ShowDialog() == DialogResult.OK)
        {
            // The editor is cleared and the check button disabled until DataThreadLoadFiles
            // finishes and calls invokeCheckButton.
            _rtfEditor.Rtf = defaultRTFValue;
            _checkBtn.Enabled = false;
            Cursor = Cursors.WaitCursor;
            List<string> fileNames = new List<string>(ofd.FileNames);
            // Files are read on a separate thread so the UI does not freeze. The thread gets its
            // own copy of the selected names.
            Thread fileLoadThread = new Thread(() => DataThreadLoadFiles(fileNames));

            fileLoadThread.Start();
        }

        // Runs whether or not the dialog was confirmed.
        _progressIndex = 0;
        _reportBtn.Enabled = false;
    }

    /// <summary>
    /// Laod a list of files
    /// </summary>
    /// <param name="file">List of strings of file paths</param>
    private void DataThreadLoadFiles(List<string> file)
    {
        // Runs on the loader thread. Controls are reached only through Invoke at the end, or
        // indirectly through the CollectionChanged handler.
        foreach (var filePath in file)
        {
            // A file locked by another process is reported and skipped. The other files still
            // load.
            if (GeneralUtils.IsFileLocked(filePath))
            {
                MessageBox.Show(String.Format(strings.FileAlredyInUse, Path.GetFileName(filePath)),
                                   Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                continue;
            }
            string fileText;
            // The extension is compared in lower case, so any casing goes to the PDF reader. Every
            // other extension goes to LoadDocFile.
            if (Path.GetExtension(filePath).ToLower().Equals(StringDecryptor.DecodeString(-1377861078)))
            {
                fileText = ExtractPdfText(filePath);
            }
            else
            {
                fileText = LoadDocFile(filePath);
            }

            Document loadItem = new Document
            {
                FileExtension = Path.GetExtension(filePath),
                FilePath = filePath,
                Text = fileText,
                SearchResult = new List<PlagiarismSearchResultData>()
            };

            // A null or empty result, from a failed read or a file with no text, is never added.
            if (!string.IsNullOrEmpty(loadItem.Text))
            {
                // Raises CollectionChanged on this thread. Its handler marshals the add into the
                // binding source on the UI thread.
                appDataList.Add(loadItem);
            }
        }
        // Selects the last document after all files are processed, even when none of them loaded.
        _resultsTable.Invoke(new MethodInvoker(invokeSelectLastDocument));
        _checkBtn.Invoke(new MethodInvoker(invokeCheckButton));
    }

    /// Handle operations on HTML loaded by WebBrowser
    private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        WebBrowser webBrowser = (WebBrowser)sender;

        webBrowser.ScriptErrorsSuppressed = true;
        if (webBrowser.Document == null)
        {
            return;
        }

        // DocumentCompleted also fires for frames. Only the event whose URL equals the browser's
        // own URL is the finished top-level page.
        if (e.Url.Equals(webBrowser.Url))
        {
            string htmlBody = webBrowser.Document.Body.InnerText;
            string domain = webBrowser.Document.Domain;
            // Each load makes its own browser, which is done with once its page is read.
            webBrowser.Dispose();

            // The page's domain stands in for the file path, and the extension is empty.
            appDataList.Add(new Document() { Text = htmlBody, FilePath = domain, SearchResult = new List<PlagiarismSearchResultData>(), FileExtension = string.Empty });

            // The check button comes back only here. If the page never completes, it stays
            // disabled and the wait cursor stays on.
            _checkBtn.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }
    }

    /// <summary>
    /// Open url wizard to for navigation and text loading
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Event data</param>
    private void _loadUrl_Click(object sender, EventArgs e)
    {
        var urlForm = new InputDialog();
        DialogResult result = urlForm.ShowDialog();
        if (result == DialogResult.OK)
        {
            _checkBtn.Enabled = false;
            Cursor = Cursors.WaitCursor;

            string requestURL = urlForm.InputValue;
            try
            {
                // The browser is never placed on the form. The page text comes back asynchronously
                // through webBrowser_DocumentCompleted.
                WebBrowser wb = new WebBrowser();
                wb.ScriptErrorsSuppressed = true;
                wb.DocumentCompleted += webBrowser_DocumentCompleted;
                wb.Navigate(requestURL);
            }
            catch (System.Exception ex)
            {
                // Only errors thrown while setting up or starting navigation show up here. Load
                // failures later on do not.
                MessageBox.Show(ex.Message);
            }
        }
    }

    private void _webPageBtn_Click(object sender, EventArgs e)
    {
        // Opens the fixed address with the system's default handler.
        Process.Start(StringDecryptor.DecodeString(-1377860805));
    }

    private void _credentialsBtn_Click(object sender, EventArgs e)
    {
        // Opens the credentials form without blocking, unlike the one in PrepareForm.
        new CredentialsForm().Show();
    }

    private void _supportBtn_Click(object sender, EventArgs e)
    {
        Process.Start(StringDecryptor.DecodeString(-1377860748));
    }

    #region Hide and Show UI pasets in tray

    private void systemIcon_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        // Shows and activates the form, and turns the tray icon back on.
        Show();
        WindowState = FormWindowState.Normal;
        Activate();
        systemIcon.Visible = true;
    }

    private void _trayExitItem_Click(object sender, EventArgs e)
    {
        // formas aizvēršanas notikuma icializēšana
        Close();
    }

    private void _trayShowItem_Click(object sender, EventArgs e)
    {
        // isaukt formu
        Show();
        WindowState = FormWindowState.Normal;
        Activate();
        systemIcon.Visible = true;
    }

    #endregion Hide and Show UI pasets in tray

    private void _ignoredUrlsLink_LinkClicked(object sender, EventArgs e)
    {
        // The editor gets a copy with duplicates removed. The stored list is replaced only on OK.
        var ignoredUrlsForm = new ListEditorForm(ignoredUrlsList != null ? ignoredUrlsList.Distinct().ToList() : new List<string>());
        DialogResult result = ignoredUrlsForm.ShowDialog();
        if (result == DialogResult.OK)
        {
            ignoredUrlsList = ignoredUrlsForm.Items;
        }
    }

    private void _resultsTable_SelectionChanged(object sender, EventArgs e)
    {
        KryptonDataGridView table = (KryptonDataGridView)sender;
        // The grid raises this event while rows are rebound or removed, so it returns when no row
        // is selected.
        if (table.Rows.Count == 0 || table.SelectedRows.Count == 0)
        {
            return;
        }

        progressSlice = table.CurrentRow.Index;
        Document document = GetCurrentDocument();
        // Resets the editor, then shows the RTF stored by a finished check, or else the plain
        // text.
        _rtfEditor.Rtf = defaultRTFValue;
        if (!string.IsNullOrEmpty(document.Rtf))
        {
            _rtfEditor.Rtf = document.Rtf;
        }
        else
        {
            _rtfEditor.Text = document.Text;
        }
        _fileNameLabel.Text = document.FileName + document.FileExtension;
        // An empty separator array splits on whitespace without removing empty entries, so runs of
        // spaces add to the count. For example, "a  b" counts 3.
        _wordCountLabel.Text = Convert.ToString(_rtfEditor.Text.Split(new char[0]).Length);
        if (document.CurrentStatus == CheckStatus.CHECKED)
        {
            _reportBtn.Enabled = true;
        }
        else
        {
            _reportBtn.Enabled = false;
        }
        _progressBar.Value = ((Document)_appBindingSource.Current).CheckProgress;
    }

    private void DeLoadDocument_Click(object sender, EventArgs e)
    {
        if (_appBindingSource.Count == 0)
            return;
        // Removing the last document also clears the editor and the labels, and disables Check and
        // Report.
        if (_appBindingSource.Count == 1)
        {
            _rtfEditor.Rtf = defaultRTFValue;
            _checkBtn.Enabled = _reportBtn.Enabled = false;
            _fileNameLabel.Text = string.Empty;
            _wordCountLabel.Text = string.Empty;
        }

        int index = _appBindingSource.Position;
        // Removes the document from the binding source's own list. appDataList itself is not
        // changed.
        _appBindingSource.Remove(_appBindingSource.Current);
        // After the removal, the previous document becomes selected. At index 0, the next document
        // takes its place.
        _appBindingSource.Position = Math.Max(index - 1, 0);
        _appBindingSource.ResetBindings(false);
    }

    private void _moveDocAbove_Click(object sender, EventArgs e)
    {
        if (_appBindingSource.Count == 0)
            return;

        int pos = _appBindingSource.Position;

        if (pos == 0) return;

        // List events are off during Remove and Insert, so the grid does not redraw in between.
        // ResetBindings refreshes it once at the end. For example, position 2 is removed and
        // inserted at 1.
        _appBindingSource.RaiseListChangedEvents = false;

        object item = _appBindingSource.Current;
        _appBindingSource.Remove(item);
        pos = pos - 1;
        _appBindingSource.Insert(pos, item);
        _appBindingSource.Position = pos;

        _appBindingSource.RaiseListChangedEvents = true;
        _appBindingSource.ResetBindings(false);
    }

    private void _moveToDown_Click(object sender, EventArgs e)
    {
        if (_appBindingSource.Count == 0)
            return;

        int pos = _appBindingSource.Position;

        // The last row cannot move down, and the same remove-and-insert pattern moves the item one
        // place lower.
        if (pos == _appBindingSource.Count - 1) return;

        _appBindingSource.RaiseListChangedEvents = false;

        object item = _appBindingSource.Current;
        _appBindingSource.Remove(item);
        pos = pos + 1;
        _appBindingSource.Insert(pos, item);
        _appBindingSource.Position = pos;

        _appBindingSource.RaiseListChangedEvents = true;
        _appBindingSource.ResetBindings(false);
    }

    /// adds new document from clipboard
    private void _addDocFromClipboard_Click(object sender, EventArgs e)
    {
        string selectedText = Clipboard.GetText();
        // Empty clipboard text adds no document.
        if (String.IsNullOrEmpty(selectedText)) return;

        Document clipboardTextDocument = new Document();
        clipboardTextDocument.Text = Clipboard.GetText();
        clipboardTextDocument.FileExtension = string.Empty;
        clipboardTextDocument.FilePath = StringDecryptor.DecodeString(-1377860783);
        clipboardTextDocument.SearchResult = new List<PlagiarismSearchResultData>();
        clipboardTextDocument.CheckProgress = 0;
        // Adding to appDataList triggers the same forwarding into the binding source that the file
        // loader uses.
        appDataList.Add(clipboardTextDocument);
        _checkBtn.Enabled = true;
    }

    /// <summary>
    /// An empty handler makes the grid skip its default error dialog for cell data errors.
    /// </summary>
    private void _resultsTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
    }

    private void autoReportFolder_CheckedChanged(object sender, EventArgs e)
    {
        // When checked, a folder dialog opens at the saved folder. Cancel keeps the old folder,
        // but the label is still enabled. The setting is saved to disk by StoreCheckMethod.
        if (((KryptonCheckBox)sender).Checked)
        {
            folderBrowserDialog1.SelectedPath = Settings.Default.autosaveReportFolder;
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Settings.Default.autosaveReportFolder = _autoSaveReportFolder.Text = folderBrowserDialog1.SelectedPath;
            }
            _autoSaveReportFolder.Enabled = true;
            return;
        }
        _autoSaveReportFolder.Enabled = false;
    }

    protected override void Dispose(bool disposing)
    {
        // Frees the tray icon and menu, which were created with components as their container.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls and wires their events. The accuracy range is 2 to 50 with
    /// a default of 2, thorough is checked by default, and the editor is read-only.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PlagiarismForm));
        _settingsGroup = new KryptonGroup();
        _settingsPanel = new Panel();
        _searchEnginesGroup = new KryptonGroupBox();
        _ignoredUrlsLink = new KryptonLinkLabel();
        WikipediaCheckbox = new KryptonCheckBox();
        GoogleBooksCheckbox = new KryptonCheckBox();
        AskCheckbox = new KryptonCheckBox();
        BingCheckbox = new KryptonCheckBox();
        YahooCheckbox = new KryptonCheckBox();
        GoogleCheckbox = new KryptonCheckBox();
        _checkMethodGroup = new KryptonGroupBox();
        _thoroughCheckRadio = new KryptonRadioButton();
        _fastCheckRadio = new KryptonRadioButton();
        _accuracyText = new KryptonNumericUpDown();
        _accuracyLabel = new KryptonLabel();
        _documentInfoGroup = new KryptonGroupBox();
        _autoSaveReportFolder = new KryptonLabel();
        automaticLocalReportCheckbox = new KryptonCheckBox();
        _wordCountLabel = new KryptonLabel();
        _wordCountCaptionLabel = new KryptonLabel();
        _fileNameLabel = new KryptonLabel();
        _fileNameCaptionLabel = new KryptonLabel();
        _buttonsPanel = new Panel();
        _reportBtn = new KryptonButton();
        _credentialsBtn = new KryptonButton();
        _webPageBtn = new KryptonButton();
        _checkBtn = new KryptonButton();
        _cancelBtn = new KryptonButton();
        _supportBtn = new KryptonButton();
        _headerGroup = new KryptonHeaderGroup();
        _languageButtonSpec = new ButtonSpecHeaderGroup();
        _languageMenu = new KryptonContextMenu();
        _languageMenuItems = new KryptonContextMenuItems();
        _firstLanguageItem = new KryptonContextMenuItem();
        _secondLanguageItem = new KryptonContextMenuItem();
        _thirdLanguageItem = new KryptonContextMenuItem();
        _fourthLanguageItem = new KryptonContextMenuItem();
        _mainPanel = new KryptonPanel();
        _resultsGroup = new KryptonGroupBox();
        _resultsTable = new KryptonDataGridView();
        _moveDocAbove = new KryptonButton();
        _moveToDown = new KryptonButton();
        _removeDocBtn = new KryptonButton();
        _loadFile = new KryptonButton();
        _loadUrl = new KryptonButton();
        _pasteToDoc = new KryptonButton();
        _editorContainerPanel = new KryptonPanel();
        _editorPanel = new KryptonPanel();
        _rtfEditor = new KryptonRichTextBox();
        _progressPanel = new KryptonPanel();
        _progressBar = new ProgressBar();
        _openFileDialog = new OpenFileDialog();
        systemIcon = new NotifyIcon(components);
        _trayMenu = new ContextMenuStrip(components);
        _trayShowItem = new ToolStripMenuItem();
        _trayMenuSeparator = new ToolStripSeparator();
        _trayExitItem = new ToolStripMenuItem();
        folderBrowserDialog1 = new FolderBrowserDialog();
        ((ISupportInitialize)_settingsGroup).BeginInit();
        _settingsGroup.Panel.SuspendLayout();
        _settingsGroup.SuspendLayout();
        _settingsPanel.SuspendLayout();
        ((ISupportInitialize)_searchEnginesGroup).BeginInit();
        _searchEnginesGroup.Panel.SuspendLayout();
        _searchEnginesGroup.SuspendLayout();
        ((ISupportInitialize)_checkMethodGroup).BeginInit();
        _checkMethodGroup.Panel.SuspendLayout();
        _checkMethodGroup.SuspendLayout();
        ((ISupportInitialize)_documentInfoGroup).BeginInit();
        _documentInfoGroup.Panel.SuspendLayout();
        _documentInfoGroup.SuspendLayout();
        _buttonsPanel.SuspendLayout();
        ((ISupportInitialize)_headerGroup).BeginInit();
        _headerGroup.Panel.SuspendLayout();
        _headerGroup.SuspendLayout();
        ((ISupportInitialize)_mainPanel).BeginInit();
        _mainPanel.SuspendLayout();
        ((ISupportInitialize)_resultsGroup).BeginInit();
        _resultsGroup.Panel.SuspendLayout();
        _resultsGroup.SuspendLayout();
        ((ISupportInitialize)_resultsTable).BeginInit();
        ((ISupportInitialize)_editorContainerPanel).BeginInit();
        _editorContainerPanel.SuspendLayout();
        ((ISupportInitialize)_editorPanel).BeginInit();
        _editorPanel.SuspendLayout();
        ((ISupportInitialize)_progressPanel).BeginInit();
        _progressPanel.SuspendLayout();
        _trayMenu.SuspendLayout();
        SuspendLayout();
        // 
        // _settingsGroup
        // 
        resources.ApplyResources(_settingsGroup, StringDecryptor.DecodeString(-1377860786));
        _settingsGroup.AutoSizeMode = AutoSizeMode.GrowOnly;
        _settingsGroup.Name = StringDecryptor.DecodeString(-1377860786);
        _settingsGroup.Panel.Controls.Add(_settingsPanel);
        _settingsGroup.Panel.Controls.Add(_buttonsPanel);
        resources.ApplyResources(_settingsGroup.Panel, StringDecryptor.DecodeString(-1377858369));
        _settingsGroup.StateNormal.Back.Color1 = Color.White;
        _settingsGroup.StateNormal.Back.Color2 = Color.White;
        // 
        // _settingsPanel
        // 
        _settingsPanel.BackColor = Color.White;
        _settingsPanel.Controls.Add(_searchEnginesGroup);
        _settingsPanel.Controls.Add(_checkMethodGroup);
        _settingsPanel.Controls.Add(_documentInfoGroup);
        resources.ApplyResources(_settingsPanel, StringDecryptor.DecodeString(-1377858410));
        _settingsPanel.ForeColor = Color.White;
        _settingsPanel.Name = StringDecryptor.DecodeString(-1377858410);
        // 
        // _searchEnginesGroup
        // 
        resources.ApplyResources(_searchEnginesGroup, StringDecryptor.DecodeString(-1377858417));
        _searchEnginesGroup.Name = StringDecryptor.DecodeString(-1377858417);
        _searchEnginesGroup.Panel.Controls.Add(_ignoredUrlsLink);
        _searchEnginesGroup.Panel.Controls.Add(WikipediaCheckbox);
        _searchEnginesGroup.Panel.Controls.Add(GoogleBooksCheckbox);
        _searchEnginesGroup.Panel.Controls.Add(AskCheckbox);
        _searchEnginesGroup.Panel.Controls.Add(BingCheckbox);
        _searchEnginesGroup.Panel.Controls.Add(YahooCheckbox);
        _searchEnginesGroup.Panel.Controls.Add(GoogleCheckbox);
        _searchEnginesGroup.StateDisabled.Back.Color1 = Color.White;
        _searchEnginesGroup.StateDisabled.Back.Color2 = Color.White;
        _searchEnginesGroup.StateNormal.Back.Color1 = Color.White;
        _searchEnginesGroup.StateNormal.Border.Color1 = Color.FromArgb(48, 47, 47);
        _searchEnginesGroup.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        _searchEnginesGroup.Values.Heading = resources.GetString(StringDecryptor.DecodeString(-1377858311));
        // 
        // _ignoredUrlsLink
        // 
        resources.ApplyResources(_ignoredUrlsLink, StringDecryptor.DecodeString(-1377858366));
        _ignoredUrlsLink.Name = StringDecryptor.DecodeString(-1377858366);
        _ignoredUrlsLink.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858499));
        _ignoredUrlsLink.LinkClicked += _ignoredUrlsLink_LinkClicked;
        // 
        // WikipediaCheckbox
        // 
        WikipediaCheckbox.LabelStyle = LabelStyle.NormalControl;
        resources.ApplyResources(WikipediaCheckbox, StringDecryptor.DecodeString(-1377858536));
        WikipediaCheckbox.Name = StringDecryptor.DecodeString(-1377858536);
        WikipediaCheckbox.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858442));
        // 
        // GoogleBooksCheckbox
        // 
        GoogleBooksCheckbox.LabelStyle = LabelStyle.NormalControl;
        resources.ApplyResources(GoogleBooksCheckbox, StringDecryptor.DecodeString(-1377858456));
        GoogleBooksCheckbox.Name = StringDecryptor.DecodeString(-1377858456);
        GoogleBooksCheckbox.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858472));
        // 
        // AskCheckbox
        // 
        resources.ApplyResources(AskCheckbox, StringDecryptor.DecodeString(-1377858116));
        AskCheckbox.LabelStyle = LabelStyle.NormalControl;
        AskCheckbox.Name = StringDecryptor.DecodeString(-1377858116);
        AskCheckbox.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858143));
        // 
        // BingCheckbox
        // 
        resources.ApplyResources(BingCheckbox, StringDecryptor.DecodeString(-1377858170));
        BingCheckbox.LabelStyle = LabelStyle.NormalControl;
        BingCheckbox.Name = StringDecryptor.DecodeString(-1377858170);
        BingCheckbox.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858168));
        // 
        // YahooCheckbox
        // 
        resources.ApplyResources(YahooCheckbox, StringDecryptor.DecodeString(-1377858066));
        YahooCheckbox.LabelStyle = LabelStyle.NormalControl;
        YahooCheckbox.Name = StringDecryptor.DecodeString(-1377858066);
        YahooCheckbox.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858095));
        // 
        // GoogleCheckbox
        // 
        resources.ApplyResources(GoogleCheckbox, StringDecryptor.DecodeString(-1377858252));
        GoogleCheckbox.LabelStyle = LabelStyle.NormalControl;
        GoogleCheckbox.Name = StringDecryptor.DecodeString(-1377858252);
        GoogleCheckbox.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858268));
        // 
        // _checkMethodGroup
        // 
        resources.ApplyResources(_checkMethodGroup, StringDecryptor.DecodeString(-1377858280));
        _checkMethodGroup.Name = StringDecryptor.DecodeString(-1377858280);
        _checkMethodGroup.Panel.Controls.Add(_thoroughCheckRadio);
        _checkMethodGroup.Panel.Controls.Add(_fastCheckRadio);
        _checkMethodGroup.Panel.Controls.Add(_accuracyText);
        _checkMethodGroup.Panel.Controls.Add(_accuracyLabel);
        _checkMethodGroup.StateDisabled.Back.Color1 = Color.White;
        _checkMethodGroup.StateDisabled.Back.Color2 = Color.White;
        _checkMethodGroup.StateNormal.Back.Color1 = Color.White;
        _checkMethodGroup.StateNormal.Border.Color1 = Color.FromArgb(48, 47, 47);
        _checkMethodGroup.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        _checkMethodGroup.Values.Heading = resources.GetString(StringDecryptor.DecodeString(-1377858192));
        // 
        // _thoroughCheckRadio
        // 
        _thoroughCheckRadio.Checked = true;
        resources.ApplyResources(_thoroughCheckRadio, StringDecryptor.DecodeString(-1377858213));
        _thoroughCheckRadio.Name = StringDecryptor.DecodeString(-1377858213);
        _thoroughCheckRadio.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377857857));
        _thoroughCheckRadio.CheckedChanged += _thoroughCheckRadio_CheckedChanged;
        // 
        // _fastCheckRadio
        // 
        resources.ApplyResources(_fastCheckRadio, StringDecryptor.DecodeString(-1377857913));
        _fastCheckRadio.Name = StringDecryptor.DecodeString(-1377857913);
        _fastCheckRadio.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377857796));
        _fastCheckRadio.CheckedChanged += _fastCheckRadio_CheckedChanged;
        // 
        // _accuracyText
        // 
        resources.ApplyResources(_accuracyText, StringDecryptor.DecodeString(-1377857831));
        _accuracyText.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
        _accuracyText.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
        _accuracyText.Name = StringDecryptor.DecodeString(-1377857831);
        _accuracyText.Value = new decimal(new int[] { 2, 0, 0, 0 });
        // 
        // _accuracyLabel
        // 
        _accuracyLabel.BackColor = Color.White;
        resources.ApplyResources(_accuracyLabel, StringDecryptor.DecodeString(-1377857998));
        _accuracyLabel.Name = StringDecryptor.DecodeString(-1377857998);
        _accuracyLabel.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858004));
        // 
        // _documentInfoGroup
        // 
        resources.ApplyResources(_documentInfoGroup, StringDecryptor.DecodeString(-1377858038));
        _documentInfoGroup.Name = StringDecryptor.DecodeString(-1377858038);
        _documentInfoGroup.Panel.Controls.Add(_autoSaveReportFolder);
        _documentInfoGroup.Panel.Controls.Add(automaticLocalReportCheckbox);
        _documentInfoGroup.Panel.Controls.Add(_wordCountLabel);
        _documentInfoGroup.Panel.Controls.Add(_wordCountCaptionLabel);
        _documentInfoGroup.Panel.Controls.Add(_fileNameLabel);
        _documentInfoGroup.Panel.Controls.Add(_fileNameCaptionLabel);
        _documentInfoGroup.StateDisabled.Back.Color1 = Color.White;
        _documentInfoGroup.StateDisabled.Back.Color2 = Color.White;
        _documentInfoGroup.StateNormal.Back.Color1 = Color.White;
        _documentInfoGroup.StateNormal.Border.Color1 = Color.FromArgb(48, 47, 47);
        _documentInfoGroup.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        _documentInfoGroup.Values.Heading = resources.GetString(StringDecryptor.DecodeString(-1377857925));
        // 
        // _autoSaveReportFolder
        // 
        resources.ApplyResources(_autoSaveReportFolder, StringDecryptor.DecodeString(-1377857957));
        _autoSaveReportFolder.Name = StringDecryptor.DecodeString(-1377857957);
        _autoSaveReportFolder.Values.Text = LocalizedResources.GetEmptyText();
        // 
        // automaticLocalReportCheckbox
        // 
        automaticLocalReportCheckbox.LabelStyle = LabelStyle.NormalControl;
        resources.ApplyResources(automaticLocalReportCheckbox, StringDecryptor.DecodeString(-1377857612));
        automaticLocalReportCheckbox.Name = StringDecryptor.DecodeString(-1377857612);
        automaticLocalReportCheckbox.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377857619));
        automaticLocalReportCheckbox.Click += autoReportFolder_CheckedChanged;
        // 
        // _wordCountLabel
        // 
        resources.ApplyResources(_wordCountLabel, StringDecryptor.DecodeString(-1377857546));
        _wordCountLabel.Name = StringDecryptor.DecodeString(-1377857546);
        _wordCountLabel.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377857567));
        // 
        // _wordCountCaptionLabel
        // 
        resources.ApplyResources(_wordCountCaptionLabel, StringDecryptor.DecodeString(-1377857588));
        _wordCountCaptionLabel.Name = StringDecryptor.DecodeString(-1377857588);
        _wordCountCaptionLabel.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377857736));
        // 
        // _fileNameLabel
        // 
        resources.ApplyResources(_fileNameLabel, StringDecryptor.DecodeString(-1377857768));
        _fileNameLabel.Name = StringDecryptor.DecodeString(-1377857768);
        _fileNameLabel.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377857674));
        // 
        // _fileNameCaptionLabel
        // 
        resources.ApplyResources(_fileNameCaptionLabel, StringDecryptor.DecodeString(-1377857688));
        _fileNameCaptionLabel.Name = StringDecryptor.DecodeString(-1377857688);
        _fileNameCaptionLabel.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377857701));
        // 
        // _buttonsPanel
        // 
        resources.ApplyResources(_buttonsPanel, StringDecryptor.DecodeString(-1377859394));
        _buttonsPanel.BackColor = Color.White;
        _buttonsPanel.Controls.Add(_reportBtn);
        _buttonsPanel.Controls.Add(_credentialsBtn);
        _buttonsPanel.Controls.Add(_webPageBtn);
        _buttonsPanel.Controls.Add(_checkBtn);
        _buttonsPanel.Controls.Add(_cancelBtn);
        _buttonsPanel.Controls.Add(_supportBtn);
        _buttonsPanel.ForeColor = Color.White;
        _buttonsPanel.Name = StringDecryptor.DecodeString(-1377859394);
        // 
        // _reportBtn
        // 
        resources.ApplyResources(_reportBtn, StringDecryptor.DecodeString(-1377859409));
        _reportBtn.ForeColor = SystemColors.ControlText;
        _reportBtn.Name = StringDecryptor.DecodeString(-1377859409);
        _reportBtn.StateDisabled.Content.LongText.Color1 = Color.Gray;
        _reportBtn.StateDisabled.Content.ShortText.Color1 = Color.Gray;
        _reportBtn.StateNormal.Back.Color1 = Color.White;
        _reportBtn.StateNormal.Back.Color2 = Color.FromArgb(255, 255, 128);
        _reportBtn.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377859432));
        _reportBtn.Click += _report_Click;
        // 
        // _credentialsBtn
        // 
        resources.ApplyResources(_credentialsBtn, StringDecryptor.DecodeString(-1377859335));
        _credentialsBtn.Name = StringDecryptor.DecodeString(-1377859335);
        _credentialsBtn.StateNormal.Back.Color1 = Color.Ivory;
        _credentialsBtn.StateNormal.Back.Color2 = Color.PaleGreen;
        _credentialsBtn.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377859369));
        _credentialsBtn.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377859530));
        _credentialsBtn.Click += _credentialsBtn_Click;
        // 
        // _webPageBtn
        // 
        resources.ApplyResources(_webPageBtn, StringDecryptor.DecodeString(-1377859544));
        _webPageBtn.Name = StringDecryptor.DecodeString(-1377859544);
        _webPageBtn.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377859558));
        _webPageBtn.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377859471));
        _webPageBtn.Click += _webPageBtn_Click;
        // 
        // _checkBtn
        // 
        resources.ApplyResources(_checkBtn, StringDecryptor.DecodeString(-1377859497));
        _checkBtn.ForeColor = SystemColors.ControlText;
        _checkBtn.Name = StringDecryptor.DecodeString(-1377859497);
        _checkBtn.StateNormal.Back.Color1 = Color.White;
        _checkBtn.StateNormal.Back.Color2 = Color.FromArgb(192, 255, 192);
        _checkBtn.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377859514));
        _checkBtn.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377859142));
        _checkBtn.Click += _checkBtn_Click;
        // 
        // _cancelBtn
        // 
        resources.ApplyResources(_cancelBtn, StringDecryptor.DecodeString(-1377859183));
        _cancelBtn.ForeColor = SystemColors.ControlText;
        _cancelBtn.Name = StringDecryptor.DecodeString(-1377859183);
        _cancelBtn.StateNormal.Back.Color1 = Color.White;
        _cancelBtn.StateNormal.Back.Color2 = Color.FromArgb(255, 192, 192);
        _cancelBtn.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377859197));
        _cancelBtn.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377859098));
        _cancelBtn.Click += _cancelBtn_Click;
        // 
        // _supportBtn
        // 
        resources.ApplyResources(_supportBtn, StringDecryptor.DecodeString(-1377859108));
        _supportBtn.Name = StringDecryptor.DecodeString(-1377859108);
        _supportBtn.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377859125));
        _supportBtn.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377859285));
        _supportBtn.Click += _supportBtn_Click;
        // 
        // _headerGroup
        // 
        resources.ApplyResources(_headerGroup, StringDecryptor.DecodeString(-1377859318));
        _headerGroup.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { _languageButtonSpec });
        _headerGroup.HeaderStyleSecondary = HeaderStyle.DockInactive;
        _headerGroup.HeaderVisibleSecondary = false;
        _headerGroup.Name = StringDecryptor.DecodeString(-1377859318);
        _headerGroup.PaletteMode = PaletteMode.Global;
        _headerGroup.Panel.Controls.Add(_mainPanel);
        _headerGroup.StateCommon.OverlayHeaders = InheritBool.False;
        _headerGroup.StateNormal.Back.Color1 = Color.FromArgb(223, 223, 223);
        _headerGroup.StateNormal.Back.Color2 = Color.FromArgb(243, 243, 243);
        _headerGroup.StateNormal.Back.ColorAngle = 180f;
        _headerGroup.StateNormal.Back.ColorStyle = (PaletteColorStyle)13;
        _headerGroup.StateNormal.Border.Color1 = SystemColors.Control;
        _headerGroup.StateNormal.Border.Draw = InheritBool.False;
        _headerGroup.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        _headerGroup.StateNormal.Border.GraphicsHint = PaletteGraphicsHint.None;
        _headerGroup.StateNormal.HeaderPrimary.Back.Color1 = Color.FromArgb(48, 47, 47);
        _headerGroup.StateNormal.HeaderPrimary.Back.Color2 = Color.FromArgb(90, 89, 89);
        _headerGroup.StateNormal.HeaderPrimary.Back.ColorStyle = (PaletteColorStyle)26;
        _headerGroup.StateNormal.HeaderPrimary.Content.Image.Effect = PaletteImageEffect.Normal;
        _headerGroup.StateNormal.HeaderPrimary.Content.Padding = new Padding(12, 6, -1, -1);
        _headerGroup.StateNormal.HeaderSecondary.Back.Color1 = Color.FromArgb(90, 89, 89);
        _headerGroup.StateNormal.HeaderSecondary.Back.Color2 = Color.FromArgb(48, 47, 47);
        _headerGroup.StateNormal.HeaderSecondary.Back.ColorStyle = (PaletteColorStyle)26;
        _headerGroup.ValuesPrimary.Heading = resources.GetString(StringDecryptor.DecodeString(-1377859229));
        _headerGroup.ValuesPrimary.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377858894));
        // 
        // _languageButtonSpec
        // 
        resources.ApplyResources(_languageButtonSpec, StringDecryptor.DecodeString(-1377858937));
        _languageButtonSpec.Image = LocalizedResources.GetFirstLanguageImage();
        _languageButtonSpec.KryptonContextMenu = _languageMenu;
        _languageButtonSpec.UniqueName = StringDecryptor.DecodeString(-1377858827);
        // 
        // _languageMenu
        // 
        _languageMenu.Items.AddRange(new KryptonContextMenuItemBase[] { _languageMenuItems });
        // 
        // _languageMenuItems
        // 
        _languageMenuItems.Items.AddRange(new KryptonContextMenuItemBase[] {
            _firstLanguageItem,
            _secondLanguageItem,
            _thirdLanguageItem,
            _fourthLanguageItem});
        // 
        // _firstLanguageItem
        // 
        _firstLanguageItem.Image = LocalizedResources.GetFirstLanguageImage();
        resources.ApplyResources(_firstLanguageItem, StringDecryptor.DecodeString(-1377858852));
        _firstLanguageItem.Click += _firstLanguageItem_Click;
        // 
        // _secondLanguageItem
        // 
        _secondLanguageItem.Image = LocalizedResources.GetSecondLanguageImage();
        resources.ApplyResources(_secondLanguageItem, StringDecryptor.DecodeString(-1377858880));
        _secondLanguageItem.Click += _secondLanguageItem_Click;
        // 
        // _thirdLanguageItem
        // 
        _thirdLanguageItem.Image = LocalizedResources.GetThirdLanguageImage();
        resources.ApplyResources(_thirdLanguageItem, StringDecryptor.DecodeString(-1377859020));
        _thirdLanguageItem.Click += _thirdLanguageItem_Click;
        // 
        // _fourthLanguageItem
        // 
        _fourthLanguageItem.Image = LocalizedResources.GetFourthLanguageImage();
        resources.ApplyResources(_fourthLanguageItem, StringDecryptor.DecodeString(-1377859016));
        _fourthLanguageItem.Click += _fourthLanguageItem_Click;
        // 
        // _mainPanel
        // 
        resources.ApplyResources(_mainPanel, StringDecryptor.DecodeString(-1377859028));
        _mainPanel.BackColor = Color.Transparent;
        _mainPanel.Controls.Add(_resultsGroup);
        _mainPanel.Controls.Add(_settingsGroup);
        _mainPanel.Controls.Add(_editorContainerPanel);
        _mainPanel.Name = StringDecryptor.DecodeString(-1377859028);
        _mainPanel.StateNormal.Color1 = Color.White;
        // 
        // _resultsGroup
        // 
        resources.ApplyResources(_resultsGroup, StringDecryptor.DecodeString(-1377859055));
        _resultsGroup.Name = StringDecryptor.DecodeString(-1377859055);
        _resultsGroup.Panel.Controls.Add(_resultsTable);
        _resultsGroup.Panel.Controls.Add(_moveDocAbove);
        _resultsGroup.Panel.Controls.Add(_moveToDown);
        _resultsGroup.Panel.Controls.Add(_removeDocBtn);
        _resultsGroup.Panel.Controls.Add(_loadFile);
        _resultsGroup.Panel.Controls.Add(_loadUrl);
        _resultsGroup.Panel.Controls.Add(_pasteToDoc);
        _resultsGroup.StateDisabled.Back.Color1 = Color.White;
        _resultsGroup.StateNormal.Back.Color1 = Color.White;
        _resultsGroup.StateNormal.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
        _resultsGroup.StateNormal.Border.Rounding = 0;
        _resultsGroup.Values.Heading = LocalizedResources.GetEmptyText();
        // 
        // _resultsTable
        // 
        _resultsTable.AllowUserToAddRows = false;
        _resultsTable.AllowUserToDeleteRows = false;
        _resultsTable.AllowUserToResizeRows = false;
        resources.ApplyResources(_resultsTable, StringDecryptor.DecodeString(-1377859071));
        _resultsTable.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        _resultsTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        _resultsTable.EditMode = DataGridViewEditMode.EditProgrammatically;
        _resultsTable.MultiSelect = false;
        _resultsTable.Name = StringDecryptor.DecodeString(-1377859071);
        _resultsTable.RowHeadersVisible = false;
        _resultsTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        _resultsTable.StateDisabled.Background.Color1 = Color.White;
        _resultsTable.StateDisabled.DataCell.Back.Color1 = Color.White;
        _resultsTable.StateNormal.Background.Color1 = Color.White;
        _resultsTable.StateNormal.DataCell.Content.Color1 = Color.Black;
        _resultsTable.DataError += _resultsTable_DataError;
        _resultsTable.SelectionChanged += _resultsTable_SelectionChanged;
        // 
        // _moveDocAbove
        // 
        resources.ApplyResources(_moveDocAbove, StringDecryptor.DecodeString(-1377858957));
        _moveDocAbove.Name = StringDecryptor.DecodeString(-1377858957);
        _moveDocAbove.Values.Image = LocalizedResources.GetMoveUpImage();
        _moveDocAbove.Values.Text = LocalizedResources.GetEmptyText();
        _moveDocAbove.Click += _moveDocAbove_Click;
        // 
        // _moveToDown
        // 
        resources.ApplyResources(_moveToDown, StringDecryptor.DecodeString(-1377858973));
        _moveToDown.Name = StringDecryptor.DecodeString(-1377858973);
        _moveToDown.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377858991));
        _moveToDown.Values.Text = LocalizedResources.GetEmptyText();
        _moveToDown.Click += _moveToDown_Click;
        // 
        // _removeDocBtn
        // 
        resources.ApplyResources(_removeDocBtn, StringDecryptor.DecodeString(-1377858640));
        _removeDocBtn.Name = StringDecryptor.DecodeString(-1377858640);
        _removeDocBtn.Values.Image = LocalizedResources.GetCrossImage();
        _removeDocBtn.Values.Text = LocalizedResources.GetEmptyText();
        _removeDocBtn.Click += DeLoadDocument_Click;
        // 
        // _loadFile
        // 
        resources.ApplyResources(_loadFile, StringDecryptor.DecodeString(-1377858656));
        _loadFile.Name = StringDecryptor.DecodeString(-1377858656);
        _loadFile.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377858658));
        _loadFile.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858575));
        _loadFile.Click += _loadFile_Click;
        // 
        // _loadUrl
        // 
        resources.ApplyResources(_loadUrl, StringDecryptor.DecodeString(-1377858605));
        _loadUrl.Name = StringDecryptor.DecodeString(-1377858605);
        _loadUrl.Values.Image = (Image)resources.GetObject(StringDecryptor.DecodeString(-1377858612));
        _loadUrl.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858774));
        _loadUrl.Click += _loadUrl_Click;
        // 
        // _pasteToDoc
        // 
        resources.ApplyResources(_pasteToDoc, StringDecryptor.DecodeString(-1377858805));
        _pasteToDoc.Name = StringDecryptor.DecodeString(-1377858805);
        _pasteToDoc.Values.Image = LocalizedResources.GetPasteImage();
        _pasteToDoc.Values.Text = resources.GetString(StringDecryptor.DecodeString(-1377858716));
        _pasteToDoc.Click += _addDocFromClipboard_Click;
        // 
        // _editorContainerPanel
        // 
        resources.ApplyResources(_editorContainerPanel, StringDecryptor.DecodeString(-1377858747));
        _editorContainerPanel.Controls.Add(_editorPanel);
        _editorContainerPanel.Controls.Add(_progressPanel);
        _editorContainerPanel.Name = StringDecryptor.DecodeString(-1377858747);
        // 
        // _editorPanel
        // 
        resources.ApplyResources(_editorPanel, StringDecryptor.DecodeString(-1377856330));
        _editorPanel.BackColor = Color.White;
        _editorPanel.Controls.Add(_rtfEditor);
        _editorPanel.Name = StringDecryptor.DecodeString(-1377856330);
        // 
        // _rtfEditor
        // 
        _rtfEditor.BackColor = Color.White;
        resources.ApplyResources(_rtfEditor, StringDecryptor.DecodeString(-1377856325));
        _rtfEditor.Name = StringDecryptor.DecodeString(-1377856325);
        _rtfEditor.ReadOnly = true;
        _rtfEditor.Text = LocalizedResources.GetEmptyText();
        _rtfEditor.KeyPress += _rtfEditor_KeyPress;
        // 
        // _progressPanel
        // 
        resources.ApplyResources(_progressPanel, StringDecryptor.DecodeString(-1377856344));
        _progressPanel.Controls.Add(_progressBar);
        _progressPanel.ForeColor = SystemColors.ControlDark;
        _progressPanel.Name = StringDecryptor.DecodeString(-1377856344);
        _progressPanel.StateNormal.Color1 = Color.Gainsboro;
        // 
        // _progressBar
        // 
        resources.ApplyResources(_progressBar, StringDecryptor.DecodeString(-1377856355));
        _progressBar.Name = StringDecryptor.DecodeString(-1377856355);
        _progressBar.Step = 1;
        _progressBar.Style = ProgressBarStyle.Continuous;
        // 
        // _openFileDialog
        // 
        _openFileDialog.FileName = StringDecryptor.DecodeString(-1377856373);
        // 
        // systemIcon
        // 
        systemIcon.ContextMenuStrip = _trayMenu;
        resources.ApplyResources(systemIcon, StringDecryptor.DecodeString(-1377856283));
        systemIcon.MouseDoubleClick += systemIcon_MouseDoubleClick;
        // 
        // _trayMenu
        // 
        resources.ApplyResources(_trayMenu, StringDecryptor.DecodeString(-1377856302));
        _trayMenu.Items.AddRange(new ToolStripItem[] {
            _trayShowItem,
            _trayMenuSeparator,
            _trayExitItem});
        _trayMenu.Name = StringDecryptor.DecodeString(-1377856313);
        _trayMenu.ShowItemToolTips = false;
        // 
        // _trayShowItem
        // 
        _trayShowItem.Name = StringDecryptor.DecodeString(-1377856310);
        resources.ApplyResources(_trayShowItem, StringDecryptor.DecodeString(-1377856310));
        _trayShowItem.Click += _trayShowItem_Click;
        // 
        // _trayMenuSeparator
        // 
        _trayMenuSeparator.Name = StringDecryptor.DecodeString(-1377856449);
        resources.ApplyResources(_trayMenuSeparator, StringDecryptor.DecodeString(-1377856449));
        // 
        // _trayExitItem
        // 
        _trayExitItem.Name = StringDecryptor.DecodeString(-1377856491);
        resources.ApplyResources(_trayExitItem, StringDecryptor.DecodeString(-1377856491));
        _trayExitItem.Click += _trayExitItem_Click;
        // 
        // PlagiarismForm
        // 
        resources.ApplyResources(this, StringDecryptor.DecodeString(-1377859988));
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Gainsboro;
        Controls.Add(_headerGroup);
        Name = StringDecryptor.DecodeString(-1377856505);
        PaletteMode = PaletteMode.Office2010Silver;
        FormClosing += PlagiarismForm_FormClosing;
        Load += PlagiarismForm_Load;
        Shown += PlagiarismForm_Shown;
        Resize += PlagiarismForm_Resize;
        _settingsGroup.Panel.ResumeLayout(false);
        ((ISupportInitialize)_settingsGroup).EndInit();
        _settingsGroup.ResumeLayout(false);
        _settingsPanel.ResumeLayout(false);
        _searchEnginesGroup.Panel.ResumeLayout(false);
        _searchEnginesGroup.Panel.PerformLayout();
        ((ISupportInitialize)_searchEnginesGroup).EndInit();
        _searchEnginesGroup.ResumeLayout(false);
        _checkMethodGroup.Panel.ResumeLayout(false);
        _checkMethodGroup.Panel.PerformLayout();
        ((ISupportInitialize)_checkMethodGroup).EndInit();
        _checkMethodGroup.ResumeLayout(false);
        _documentInfoGroup.Panel.ResumeLayout(false);
        _documentInfoGroup.Panel.PerformLayout();
        ((ISupportInitialize)_documentInfoGroup).EndInit();
        _documentInfoGroup.ResumeLayout(false);
        _buttonsPanel.ResumeLayout(false);
        _headerGroup.Panel.ResumeLayout(false);
        ((ISupportInitialize)_headerGroup).EndInit();
        _headerGroup.ResumeLayout(false);
        ((ISupportInitialize)_mainPanel).EndInit();
        _mainPanel.ResumeLayout(false);
        _mainPanel.PerformLayout();
        _resultsGroup.Panel.ResumeLayout(false);
        ((ISupportInitialize)_resultsGroup).EndInit();
        _resultsGroup.ResumeLayout(false);
        ((ISupportInitialize)_resultsTable).EndInit();
        ((ISupportInitialize)_editorContainerPanel).EndInit();
        _editorContainerPanel.ResumeLayout(false);
        ((ISupportInitialize)_editorPanel).EndInit();
        _editorPanel.ResumeLayout(false);
        ((ISupportInitialize)_progressPanel).EndInit();
        _progressPanel.ResumeLayout(false);
        _trayMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// May fire on the file loader thread, so the add is marshalled onto the grid's thread.
    /// Removals carry no NewItems and are ignored.
    /// </summary>
    void AppDataList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        _resultsTable.Invoke(new MethodInvoker(() =>
        {
            if (e.NewItems == null) return; // no new data appended
            foreach (Document item in e.NewItems)
            {
                _appBindingSource.Add(item);
            }
        }));
    }

    void _appBindingSource_ListChanged(object sender, ListChangedEventArgs e)
    {
        // Each change in the binding source rebinds the grid on the UI thread.
        _resultsTable.Invoke(new MethodInvoker(invokeBindingSource));
    }

    void invokeBindingSource()
    {
        // The grid is bound only once there is at least one document.
        if (_appBindingSource.Count > 0)
        {
            _resultsTable.DataSource = _appBindingSource;
        }
    }

    void invokeSelectLastDocument()
    {
        if (_appBindingSource.Count > 0)
        {
            // Selecting the last document raises the grid's SelectionChanged, which shows that
            // document in the editor.
            _appBindingSource.Position = _appBindingSource.Count - 1;
        }
    }

    void invokeCheckButton()
    {
        // Re-enables Check and restores the cursor after a file load.
        _checkBtn.Enabled = true;
        this.Cursor = Cursors.Arrow;
    }

    private void saveRichTextValue()
    {
        // Called through Invoke from DoWork. It stores the editor's RTF and the CHECKED status on
        // the current document, which later reselection shows again.
        GetCurrentDocument().Rtf = _rtfEditor.Rtf;
        GetCurrentDocument().CurrentStatus = CheckStatus.CHECKED;
    }
}
