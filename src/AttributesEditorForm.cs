/*
 * Lists one folder's files and subfolders and lets the user edit their System, ReadOnly, Hidden
 * and Archive attributes and their modified and creation times, then write the changes back to
 * disk. UpdateFolder reads the folder into lstAttributeItems and the list view. The selection
 * handler copies the chosen items into the date pickers, millisecond boxes and check boxes. The
 * change handlers write new values into the AttributeItem objects and colour the edited cells,
 * until Save writes them to disk or Undo rebuilds the rows and compares them with the disk. Two
 * stacks drive back and forward navigation, with the current folder on top of stckPreviousDir.
 * Settings go to a binary file on close, and snapshots of a folder go to and from XML. A thread
 * mouse hook and a shell context menu reach the Windows API through PInvoke.
 */
namespace AttributesEditor
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Media;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using System.Xml;
  using System.Xml.Serialization;

  /// <summary>メイン フォーム。</summary>
  public class AttributesEditorForm : Form
  {
    #region フィールド

    /// <summary>
    /// First command-line argument; the constructor turns a bare drive such as "C:" into "C:\". The
    /// Load handler opens it as a folder, or opens its parent and selects it when it names a file.
    /// </summary>
    private string strArg; // コマンドライン引数。
    /// <summary>
    /// Path that UpdateFolder selects after filling the list, compared case-insensitively; only the
    /// Load handler sets it, when the argument names a file.
    /// </summary>
    private string strPathToSelect;
    /// <summary>
    /// Set while code fills the pickers, millisecond boxes or check boxes itself, so that their
    /// change handlers return at once instead of writing those values into the selected items as
    /// user edits.
    /// </summary>
    private bool fNowListViewItemChanging; // ListViewの行が切り替わっているかどうかを示すフラグ。
    /// <summary>
    /// Every entry of the folder shown, folders first, in enumeration order; Save, Undo,
    /// UpdateButtons and the snapshot export all work on this list rather than on the list view
    /// rows.
    /// </summary>
    private List<AttributeItem> lstAttributeItems = new List<AttributeItem>(); // ファイル・フォルダ格納用のリスト。
    /// <summary>
    /// Kept in step with the list view selection by listViewFolder_ItemSelectionChanged; its count
    /// picks the empty, single or multiple display, and it is cleared whenever the rows are
    /// rebuilt.
    /// </summary>
    private List<AttributeItem> lstSelectedAttributeItems = new List<AttributeItem>(); // 選択されたファイルやフォルダ格納用のリスト。
    /// <summary>
    /// The top entry is the folder currently shown (CurrentDir); entries below it are earlier
    /// folders, so going back needs at least two entries.
    /// </summary>
    private Stack<string> stckPreviousDir = new Stack<string>(); // 戻るボタン用のフォルダ履歴スタック。
    /// <summary>
    /// Folders left by GoBack; cleared when the user opens a folder by browsing or by activating a
    /// row, since that starts a new forward path.
    /// </summary>
    private Stack<string> stckNextDir = new Stack<string>(); // 進むボタン用のフォルダ履歴スタック。
    /// <summary>
    /// One sort direction per list view column, flipped on each click of that column's header; the
    /// five entries match the five columns.
    /// </summary>
    private bool[] arrSortings = new bool[5]; // 列ヘッダのクリックによるソートの状態記憶。
    /// <summary>
    /// Milliseconds added between consecutive items by the batch edit; ReadSettings resets values
    /// outside 10..10000 to 1000.
    /// </summary>
    private int iBatch_Interval = 1000; // <Batch>ダイアログに表示する最後の間隔(ミリ秒)を記憶する。
    private bool fBatch_All; // <Batch>ダイアログに表示する最後の作業対象選択を記憶する。
    private bool fBatch_Creation; // <Batch>ダイアログに表示する最後の日時選択を記憶する。
    /// <summary>
    /// Localized strings for the snapshot feature: 0 and 1 are the export and import titles, 2 the
    /// read-error message and 3 the folder-mismatch message.
    /// </summary>
    private string[] res_Export;
    /// <summary>
    /// Handle of the thread mouse hook installed in the Load handler; Dispose removes the hook and
    /// resets the handle.
    /// </summary>
    private IntPtr hHook_Mouse;
    /// <summary>
    /// Holds the hook delegate for as long as the native hook exists, so the garbage collector
    /// cannot collect it while Windows still calls it.
    /// </summary>
    private HookProc hookProc_Mouse;
    /// <summary>
    /// Non-null only while listViewFolder_MouseClick shows a shell context menu; during that time
    /// WndProc forwards menu messages to it.
    /// </summary>
    private IContextMenu2 iContextMenu2;

    // ファイル属性を配列に格納します。
    private FileAttributes[] ARRAY_FILEATTRIBUTES = new FileAttributes[] { FileAttributes.System, FileAttributes.ReadOnly, FileAttributes.Hidden, FileAttributes.Archive }; // オフセット0から格納。
    /// <summary>
    /// Background of a row with any edited cell, while the edited cell itself gets
    /// COLOR_EDITEDCELL; the Window system colour marks rows and cells as unchanged again.
    /// </summary>
    private System.Drawing.Color COLOR_EDITEDROW = Color.Honeydew; // 編集した行の背景色(緑)。
    private System.Drawing.Color COLOR_EDITEDCELL = Color.MistyRose; // 編集したセルの背景色(赤)。

    /// <summary>
    /// Every timestamp cell is this text plus "." plus the millisecond formatted with
    /// FORMATSTRING_MSEC, so 6 milliseconds show as ".006".
    /// </summary>
    private const string FORMATSTRING_DATE = "yyyy/MM/dd HH:mm:ss"; // 年月日時分秒の表示形式。
    private const string FORMATSTRING_MSEC = "000"; // ミリ秒の表示形式。
    private const string IMAGEKEY_FOLDER = "folder"; // ListViewアイテムの画像リストのフォルダー用インデックス。
    /// <summary>
    /// File name under SettingPath; its binary layout is fixed by the read order in ReadSettings
    /// and the write order in SaveSettings.
    /// </summary>
    private const string FILENAME_SETTINGS = "AttributesEditor.dat"; // 設定を記録したファイル名。
    /// <summary>
    /// Shown together with the item path when Save fails to write; set by SetTexts for the current
    /// language.
    /// </summary>
    private string ERRMSG_FAILWRITE; // タイムスタンプまたは属性の書き込み失敗時のメッセージ。
    /// <summary>
    /// Appended to the selection count in the status bar when more than one item is selected; set
    /// by SetTexts.
    /// </summary>
    private string RESSTR_ITEM; // 複数選択時のステータスバー文字列。

    #endregion

    #region プロパティ

    /// <summary>設定ファイルのパスを取得する。</summary>
    private static string SettingPath { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Quizo", FILENAME_SETTINGS); } }

    /// <summary>現在のフォルダを取得する。</summary>
    private string CurrentDir { get { return stckPreviousDir.Count > 0 ? stckPreviousDir.Peek() : string.Empty; } }

    #endregion

    #region コンストラクタ

    /// <summary>コンストラクタ。</summary>
    /// <param name="args">コマンドライン引数。</param>
    public AttributesEditorForm(string[] args)
    {
      // Only the first argument is used; null, empty or missing arguments leave strArg null, so
      // Load opens no folder.
      if (null != args && 0 != args.Length && !string.IsNullOrEmpty(args[0]))
      {
        this.strArg = args[0];
        // A two-character argument ending in ":" is a bare drive; without the added backslash "C:"
        // would mean the current directory on that drive instead of its root.
        if (2 == this.strArg.Length && this.strArg.EndsWith(@":"))
        {
          this.strArg += @"\";
        }
      }

      this.InitializeComponent();

      this.toolStrip1.Renderer = new TSRenderer();

      // Preloads the shared folder icon under IMAGEKEY_FOLDER, the key GetImageKey returns for
      // every folder without its own icon.
      this.imageList1.Images.Add(AttributesEditorForm.IMAGEKEY_FOLDER, PInvoke.GetIconFromPath(string.Empty, true));

      // Must run after InitializeComponent, because it adds the four attribute entries to the
      // check box list and overwrites designer texts.
      this.SetTexts();

      var ver = Environment.OSVersion.Version;
      // True for OS version 6.1 and later: 6.0 gives false (Major 6 but Minor 0), 6.1 gives true,
      // and 10.0 gives true through Major > 6.
      AttributesEditorForm.fIsSeven = ver.Major > 6 || (ver.Major > 5 && ver.Minor > 0);
    }

    #endregion

    #region 継承メソッド

    /// <summary>
    /// Static, so it is shared by all instances; the constructor sets it from the OS version.
    /// </summary>
    internal static bool fIsSeven;
    /// <summary>
    /// HRESULT success value, compared with the results of the shell calls in
    /// listViewFolder_MouseClick.
    /// </summary>
    private const int S_OK = 0x0;

    /// <summary>ウィンドウ メッセージを処理します。</summary>
    /// <param name="m">ListViewのコンテキストメニュー用メッセージ。</param>
    protected override void WndProc(ref Message m)
    {
      // These three message numbers go to the shell context menu while one is open. When
      // HandleMenuMsg returns 0 the message counts as handled and base processing is skipped;
      // otherwise it falls through to the default window procedure.
      switch (m.Msg)
      {
        case 0x002B:
        case 0x002C:
        case 0x0117:
          if (null != this.iContextMenu2 && 0 == this.iContextMenu2.HandleMenuMsg(m.Msg, m.WParam, m.LParam))
          {
            return;
          }
          break;
        default:
          break;
      }

      base.WndProc(ref m);
    }

    /// <summary>管理対象のリソースをすべて破棄します。</summary>
    /// <param name="disposing">true の場合、管理対象と管理外の両方のリソースを破棄します。false の場合、管理対象のリソースだけを破棄します。</param>
    protected override void Dispose(bool disposing)
    {
      // The COM menu and the mouse hook are native resources, so they are released whether
      // disposing is true or false; each field is reset, so a second call does nothing.
      if (this.iContextMenu2 != null)
      {
        Marshal.ReleaseComObject(this.iContextMenu2);
        this.iContextMenu2 = null;
      }
      if (hHook_Mouse != IntPtr.Zero)
      {
        PInvoke.UnhookWindowsHookEx(hHook_Mouse);
        hHook_Mouse = IntPtr.Zero;
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region メソッド

    /// <summary>GUIのテキストの日英切り替え。</summary>
    private void SetTexts()
    {
      string[] LS;
      // Only the ja-JP UI culture takes the Japanese branch, which keeps the Japanese designer
      // captions and sets only the check boxes, messages and font; every other culture takes the
      // English branch and overwrites the captions.
      if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
      {
        // The resource string is one ';'-separated list read by position: in this branch entries
        // 0-3 are the check box labels, 4 the write-failure message and 5 the multi-selection
        // suffix.
        LS = Resource1.str_Ja.Split(';');
        this.checkedListBox_Attributes.Items.AddRange(new object[] { LS[0], LS[1], LS[2], LS[3] });
        this.ERRMSG_FAILWRITE = LS[4];
        this.RESSTR_ITEM = LS[5];
        this.res_Export = Resource1.export_ja.Split(';');
        this.Font = MakeDefaultFont(true);
      }
      else
      {
        // Entries 0-3 are again the check box labels, while the button, column, tooltip and
        // message texts come from fixed positions up to 26, so the order of the resource entries
        // must not change.
        LS = Resource1.str_En.Split(';');
        this.checkedListBox_Attributes.Items.AddRange(new object[] { LS[0], LS[1], LS[2], LS[3] });
        this.res_Export = Resource1.export_en.Split(';');
        this.buttonClose.Text = LS[4];
        this.buttonApply.Text = LS[5];
        this.buttonBrowseFolder.Text = LS[6];
        this.columnHeader1.Text = LS[7];
        this.columnHeader2.Text = LS[8];
        this.columnHeader3.Text = LS[9];
        this.columnHeader4.Text = LS[10];
        this.columnHeader5.Text = LS[26];
        this.dateTimePicker_Modified.CustomFormat = this.dateTimePicker_Created.CustomFormat = LS[11];
        // The shortcut text added to each tooltip matches the keys handled in
        // AttributesEditorForm_KeyDown.
        this.toolStripButton_Browse.ToolTipText = LS[12]+"    Ctrl + O";
        this.toolStripButton_GoBack.ToolTipText = LS[13]+"    Alt + Left";
        this.toolStripButton_UpOneLevel.ToolTipText = LS[14]+"    Backspace";
        this.toolStripButton_Undo.ToolTipText = LS[15]+"    Ctrl + Z";
        this.toolStripButton_Property.ToolTipText = LS[16];
        this.toolStripButton_Batch.ToolTipText = LS[17]+"    Ctrl + B";
        this.toolStripStatusLabel_Edited.Text = LS[19];
        this.ERRMSG_FAILWRITE = LS[20];
        this.RESSTR_ITEM = LS[21];
        this.label_Modified.Text = LS[22];
        this.label_Created.Text = LS[23];
        this.toolStripDropDownButton_Table.ToolTipText = LS[24];
        this.toolStripButton_Go.ToolTipText = LS[25]+"    F5";
        this.tsmi_TableExport.Text = this.res_Export[0] + "    Ctrl + E";
        this.tsmi_TableImport.Text = this.res_Export[1] + "    Ctrl + I";
        this.Font = MakeDefaultFont(false);
      }
    }

    /// <summary>設定を記録したファイルを読み。</summary>
    private void ReadSettings()
    {
      try
      {
        // Every value is read before any is applied, so a missing or truncated file leaves every
        // field at its designer or initializer value and drops into the empty catch.
        using (var fs = new FileStream(AttributesEditorForm.SettingPath, FileMode.Open))
        using (var reader = new BinaryReader(fs))
        {
          // The read order must match SaveSettings: four ints for the bounds, five column widths,
          // the batch interval, then the two batch flags.
          Settings LocalSettings = new Settings(
              new Rectangle(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32()),
              reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(),
              reader.ReadInt32(), reader.ReadBoolean(), reader.ReadBoolean());

          this.Bounds = LocalSettings.Bounds;
          // Each width is raised to at least 64 pixels, so a column that was dragged to 0 is
          // visible again after a restart.
          this.columnHeader1.Width = Math.Max(LocalSettings.ColumnWidth_Name, 64);
          this.columnHeader2.Width = Math.Max(LocalSettings.ColumnWidth_Attr, 64);
          this.columnHeader3.Width = Math.Max(LocalSettings.ColumnWidth_Mod, 64);
          this.columnHeader4.Width = Math.Max(LocalSettings.ColumnWidth_Cr, 64);
          this.columnHeader5.Width = Math.Max(LocalSettings.ColumnWidth_Type, 64);
          this.fBatch_All = LocalSettings.fBatch_All;
          this.fBatch_Creation = LocalSettings.fBatch_Creation;
          this.iBatch_Interval = LocalSettings.iBatch_Interval;
        }
      }
      catch
      {
        // 読めないのはそもそも記録がないため。
      }

      // This check sits outside the try, so it applies whether or not the file was read; for
      // example, a stored 5 or 20000 becomes 1000, while 10 and 10000 are kept.
      if (this.iBatch_Interval < 10 || this.iBatch_Interval > 10000)
      {
        this.iBatch_Interval = 1000; // 範囲外の値は既定値に戻す。
      }
    }

    /// <summary>設定をファイルに記録する。</summary>
    private void SaveSettings()
    {
      try
      {
        // Creates the settings folder on first use; FileMode.Create then replaces any older file
        // completely.
        Directory.CreateDirectory(Path.GetDirectoryName(AttributesEditorForm.SettingPath));
        using (var fs = new FileStream(AttributesEditorForm.SettingPath, FileMode.Create))
        using (var writer = new BinaryWriter(fs))
        {
          // While the form is minimized, Bounds describes the minimized window, so RestoreBounds
          // supplies the normal-size rectangle instead.
          Rectangle bounds = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
          Settings NewSetting = new Settings(bounds,
            this.columnHeader1.Width, this.columnHeader2.Width, this.columnHeader3.Width,
            this.columnHeader4.Width, this.columnHeader5.Width, this.iBatch_Interval,
            this.fBatch_All, this.fBatch_Creation);
          // The write order here is the read order in ReadSettings; a new value must be added at
          // the same position in both methods.
          writer.Write(NewSetting.Bounds.X);
          writer.Write(NewSetting.Bounds.Y);
          writer.Write(NewSetting.Bounds.Width);
          writer.Write(NewSetting.Bounds.Height);
          writer.Write(NewSetting.ColumnWidth_Name);
          writer.Write(NewSetting.ColumnWidth_Attr);
          writer.Write(NewSetting.ColumnWidth_Mod);
          writer.Write(NewSetting.ColumnWidth_Cr);
          writer.Write(NewSetting.ColumnWidth_Type);
          writer.Write(NewSetting.iBatch_Interval);
          writer.Write(NewSetting.fBatch_All);
          writer.Write(NewSetting.fBatch_Creation);
        }
      }
      catch
      {
        // 書き込みに失敗しても無視する。
      }
    }

    /// <summary>スナップショットの保存。</summary>
    private void ExportSnapshot()
    {
      // The table is built from lstAttributeItems, which holds the values currently shown,
      // including edits not yet saved.
      var at = new AttributesTable(this.CurrentDir, this.lstAttributeItems);

      using (SaveFileDialog dialog = new SaveFileDialog())
      {
        dialog.DefaultExt = ".xml";
        dialog.Filter = "XML file (*.xml)|*.xml";
        dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        dialog.Title = this.res_Export[0];
        dialog.FileName = Path.GetFileName(this.CurrentDir) + ".xml";
        if (DialogResult.OK == dialog.ShowDialog())
        {
          using (var fs = new FileStream(
              dialog.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
          {
            // ImportSnapshot reads this same AttributesTable type back with XmlSerializer.
            var serializer = new XmlSerializer(typeof(AttributesTable));
            serializer.Serialize(fs, at);
          }
        }
      }
    }

    /// <summary>スナップショットの読み出し。</summary>
    private void ImportSnapshot()
    {
      using (OpenFileDialog dialog = new OpenFileDialog())
      {
        dialog.DefaultExt = ".xml";
        dialog.Filter = "XML file (*.xml)|*.xml";
        dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        dialog.Title = this.res_Export[1];
        dialog.FileName = Path.GetFileName(this.CurrentDir) + ".xml";
        if (DialogResult.OK == dialog.ShowDialog())
        {
          AttributesTable at = null;
          // DTD processing is prohibited and no resolver is set, so a file containing a DTD
          // throws. Like any other read or format error, it leaves at null and ends in the
          // res_Export[2] message.
          try { using (var fs = new FileStream(
              dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
              var readerSettings = new XmlReaderSettings();
              readerSettings.DtdProcessing = DtdProcessing.Prohibit;
              readerSettings.XmlResolver = null;
              using (var reader = XmlReader.Create(fs, readerSettings))
              {
                var serializer = new XmlSerializer(typeof(AttributesTable));
                at = (AttributesTable)serializer.Deserialize(reader);
              }
            }
          }
          catch { }

          if (null == at)
          {
            MessageBox.Show(this.res_Export[2], "Attributes Editor",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
          else if (at.Path != this.CurrentDir)
          {
            MessageBox.Show(this.res_Export[3],
                "Attributes Editor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }

          // Passing the table makes UpdateFolder reload the folder from disk and then lay the
          // snapshot values over it as unsaved edits; nothing is written until Save.
          this.UpdateFolder(this.CurrentDir, at);
        }
      }
    }

    /// <summary>フォルダの表示を更新する。</summary>
    /// <param name="path">表示するフォルダへのパス。</param>
    private void UpdateFolder(string path)
    {
      // Plain navigation passes no snapshot, so UpdateFolder pushes the path onto the back history
      // when it differs from CurrentDir.
      this.UpdateFolder(path, null);
    }

    /// <summary>フォルダの表示を更新する。</summary>
    /// <param name="path">表示するフォルダへのパス。</param>
    /// <param name="at">スナップショットに含まれるパスならそのスナップショットの対象項目で不足部分を補う。</param>
    private void UpdateFolder(string path, AttributesTable at)
    {
      // Every failure before the rows are cleared returns early and leaves the previous listing
      // and the history as they were.
      if (string.IsNullOrEmpty(path)) { return; }

      DirectoryInfo currentDir;
      try { currentDir = new DirectoryInfo(path); }
      catch { this.toolStripStatusLabel_ItemPath.Text = "Error."; return; }
      if (!currentDir.Exists)
      {
        MessageBox.Show("\"" + path + "\" was not found.");
        // The old rows stay on screen; only the buttons and counter are recomputed.
        this.UpdateButtons(false);
        return;
      }

      DirectoryInfo[] dirs;
      FileInfo[] files;
      try
      {
        // Both listings are read before anything is cleared, so an access error on either one
        // keeps the current rows.
        dirs = currentDir.GetDirectories();
        files = currentDir.GetFiles();
      }
      catch { this.toolStripStatusLabel_ItemPath.Text = "Error."; return; }

      this.listViewFolder.Items.Clear();
      // Removing the sorter keeps the rows in the order added, folders first, until a column
      // header is clicked again.
      this.listViewFolder.ListViewItemSorter = null;
      // Replacing the items drops any unsaved edits of the previous listing.
      this.lstAttributeItems.Clear();
      this.lstSelectedAttributeItems.Clear();

      // Folders are added before files, so the row order is folders and then files, each in the
      // order the file system returns them.
      foreach (DirectoryInfo child in dirs)
      {
        var item = new AttributeItem(child);
        item.FileType = PInvoke.GetFileType(child.FullName, true);
        this.lstAttributeItems.Add(item);
      }

      foreach (FileInfo child in files)
      {
        var item = new AttributeItem(child);
        item.FileType = PInvoke.GetFileType(child.FullName, false);
        this.lstAttributeItems.Add(item);
      }

      this.listViewFolder.BeginUpdate();
      {
        foreach (var si in this.lstAttributeItems)
        {
          AttributeItem siSnapshot = null;
          if (null != at)
          {
            // Linear search by exact path for each item; snapshot entries with no matching item on
            // disk are ignored.
            foreach (var t in at.TableList)
            {
              if (t.Path == si.Path)
              {
                siSnapshot = t; break;
              }
            }
          }

          var itemValues = new string[]
            {
              si.Name, MakeAttributesString(si.FileAttributes),
              si.DateModified.ToString(FORMATSTRING_DATE) + "." + si.DateModified.Millisecond.ToString(FORMATSTRING_MSEC),
              si.DateCreation.ToString(FORMATSTRING_DATE) + "." + si.DateCreation.Millisecond.ToString(FORMATSTRING_MSEC),
              si.FileType
            };

          var item = new ListViewItemEx(itemValues);
          item.AttributeItem = si;
          // Turning off UseItemStyleForSubItems lets each sub-item keep its own BackColor, which
          // is how a single edited cell is marked.
          item.UseItemStyleForSubItems = false;
          item.ImageKey = GetImageKey(si);

          if (null != siSnapshot) // スナップショットから復元指示があり、
          {
            // Only values that differ from disk are taken from the snapshot and flagged; for
            // example, if only the creation time differs, only column 3 turns red and the row
            // turns green.
            if (si.FileAttributes != siSnapshot.FileAttributes)
            {
              si.IsEdited_Attributes = true;
              si.FileAttributes = siSnapshot.FileAttributes;
              item.SubItems[1].Text = AttributesEditorForm.MakeAttributesString(si.FileAttributes);
              item.SubItems[1].BackColor = this.COLOR_EDITEDCELL;
            }
            if (si.DateModified != siSnapshot.DateModified)
            {
              si.IsEdited_DateModified = true;
              si.DateModified = siSnapshot.DateModified;
              item.SubItems[2].Text = si.DateModified.ToString(FORMATSTRING_DATE) + "." + si.DateModified.Millisecond.ToString(FORMATSTRING_MSEC);
              item.SubItems[2].BackColor = this.COLOR_EDITEDCELL;
            }
            if (si.DateCreation != siSnapshot.DateCreation)
            {
              si.IsEdited_DateCreation = true;
              si.DateCreation = siSnapshot.DateCreation;
              item.SubItems[3].Text = si.DateCreation.ToString(FORMATSTRING_DATE) + "." + si.DateCreation.Millisecond.ToString(FORMATSTRING_MSEC);
              item.SubItems[3].BackColor = this.COLOR_EDITEDCELL;
            }

            if (si.IsEdited)
            {
              item.BackColor = this.COLOR_EDITEDROW;
            }
          }

          this.listViewFolder.Items.Add(item);
        }
        this.listViewFolder.EndUpdate();

        // Matched against the new rows after EndUpdate; the first case-insensitive match is
        // selected, which also fills the editors through the selection handler.
        if (!string.IsNullOrEmpty(this.strPathToSelect))
        {
          foreach (var item in this.listViewFolder.Items.OfType<ListViewItemEx>())
          {
            if (string.Equals(item?.AttributeItem?.Path, this.strPathToSelect, StringComparison.CurrentCultureIgnoreCase))
            {
              item.Selected = true;
              break;
            }
          }
        }

        // Restoring a snapshot or reloading redraws the same folder, so nothing is pushed. Pushing
        // would put a duplicate entry in the back history.
        if (null == at && path != this.CurrentDir) { this.stckPreviousDir.Push(path); }

        // Passing false also clears the status text when nothing is selected.
        this.UpdateButtons(false); // 編集カウンタを再計算。
      }
    }

    /// <summary>フォルダを参照する。</summary>
    private void BrowseFolder()
    {
      // The dialog starts in the current folder when one is shown.
      if (!string.IsNullOrEmpty(this.CurrentDir))
      {
        this.folderBrowserDialog.SelectedPath = this.CurrentDir;
      }
      if (DialogResult.OK == folderBrowserDialog.ShowDialog())
      {
        this.stckNextDir.Clear(); // 参照はリブートに等しいので、進むボタンを除去する。
        this.UpdateFolder(folderBrowserDialog.SelectedPath);
      }
    }

    /// <summary>ファイルのアトリビュートを保存する。</summary>
    private void Save()
    {
      // Counts the items written without an exception; 1 gives "1 item editing complete." and 3
      // gives "3 items editing complete.".
      int saved = 0;
      foreach (var item in this.lstAttributeItems)
      {
        if (item.IsEdited) // 編集したアイテムを対象として処理する。
        {
          // The kind of FileSystemInfo follows IsFolder; items whose path no longer exists are
          // skipped and keep their edit flags.
          FileSystemInfo fsi = !item.IsFolder ? (FileSystemInfo)new FileInfo(item.Path) : new DirectoryInfo(item.Path);

          if (fsi.Exists)
          {
            try
            {
              // oldFA holds the attributes as read before ReadOnly is cleared, so an item whose
              // attributes were not edited gets back exactly what it had, ReadOnly included.
              FileAttributes oldFA = fsi.Attributes;

              // ReadOnly is cleared first because setting the times of a read-only file fails.
              if ((fsi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) { fsi.Attributes &= ~FileAttributes.ReadOnly; }

              if (item.IsEdited_DateModified) { fsi.LastWriteTime = item.DateModified; }
              if (item.IsEdited_DateCreation) { fsi.CreationTime = item.DateCreation; }
              // Each of the four editable bits is set or cleared from the item's flags; all other
              // bits in oldFA, such as Directory, are written back unchanged.
              if (item.IsEdited_Attributes)
              {
                if (item.IsSystem) { oldFA |= FileAttributes.System; }
                else { oldFA &= ~FileAttributes.System; }
                if (item.IsHidden) { oldFA |= FileAttributes.Hidden; }
                else { oldFA &= ~FileAttributes.Hidden; }
                if (item.IsArchive) { oldFA |= FileAttributes.Archive; }
                else { oldFA &= ~FileAttributes.Archive; }
                if (item.IsReadOnly) { oldFA |= FileAttributes.ReadOnly; } // Read only。
                else { oldFA &= ~FileAttributes.ReadOnly; }
              } // 編集は元に戻せるようにしたが、書き込みで例外が発生したら手動で戻すしかない。

              // Attributes are written last, after the timestamps, so a ReadOnly bit set here
              // cannot block the time writes above. Unedited attributes are written back as read.
              fsi.Attributes = oldFA;

              saved++;
            }
            catch
            {
              // On any failure the message names the item, and its row is then reloaded from what
              // fsi reports.
              MessageBox.Show(this.ERRMSG_FAILWRITE + "\r\n" + item.Path);

              // j stays -1 when no row carries this path; then only the message is shown.
              int j = -1;
              // 処理を中断した項目のパスで照合する。
              foreach (ListViewItem tmpitem in this.listViewFolder.Items)
              {
                if (((ListViewItemEx)tmpitem).AttributeItem.Path == item.Path) // パス名が同じかどうか判定し、同じならそのインデックスを取得。
                { j = tmpitem.Index; break; }
              }
              if (j != -1) // パスが確認できるなら、既定値(取得したファイルデータ)を復元する。
              // 保護エラーの場合、もともと属性にROがあれば、このコードを通しても状態が変わるように見えない。
              {
                // The item and its three cells take the values fsi reports, so the row follows the
                // file rather than the failed edit; the colours are reset after the loop.
                ListViewItem objListViewItemWithError = this.listViewFolder.Items[j];
                item.FileAttributes = fsi.Attributes;
                item.DateModified = fsi.LastWriteTime;
                item.DateCreation = fsi.CreationTime;
                objListViewItemWithError.SubItems[1].Text = AttributesEditorForm.MakeAttributesString(item.FileAttributes);
                objListViewItemWithError.SubItems[2].Text = item.DateModified.ToString(FORMATSTRING_DATE) + "." + item.DateModified.Millisecond.ToString(FORMATSTRING_MSEC);
                objListViewItemWithError.SubItems[3].Text = item.DateCreation.ToString(FORMATSTRING_DATE) + "." + item.DateCreation.Millisecond.ToString(FORMATSTRING_MSEC);
              }
            }
            finally
            {
              // The edit flags are cleared in finally, so a failed item is not retried by the next
              // Save.
              item.ClearEditFlag();
            }
          }
        }
      }

      this.toolStripStatusLabel_ItemPath.Text = saved + " item" + (saved > 1 ? "s" : string.Empty) + " editing complete.";
      // After saving, every row and cell goes back to the Window colour.
      foreach (ListViewItem objListViewItem in this.listViewFolder.Items)
      {
        objListViewItem.SubItems[2].BackColor = objListViewItem.SubItems[3].BackColor = objListViewItem.SubItems[1].BackColor = objListViewItem.BackColor = System.Drawing.SystemColors.Window;
      }
      // true keeps the completion message visible in the status bar when nothing is selected.
      this.UpdateButtons(true); // 編集カウンタを再計算。
    }

    /// <summary>全部元に戻す。</summary>
    private void Undo()
    {
      this.listViewFolder.BeginUpdate();
      // Rows are rebuilt from lstAttributeItems; the selection is lost with them, so the selected
      // list is cleared to match.
      this.listViewFolder.Items.Clear();
      this.lstSelectedAttributeItems.Clear();
      foreach (var item in this.lstAttributeItems)
      {
        FileSystemInfo fsi = !item.IsFolder ? (FileSystemInfo)new FileInfo(item.Path) : new DirectoryInfo(item.Path);
        // Items whose path no longer exists get no row but stay in lstAttributeItems.
        if (fsi.Exists)
        {
          item.RestoreOriginal(); // 編集履歴は消えるが編集フラグは未だ生きている。

          // EDITABLE keeps only ReadOnly (0x1), Hidden (0x2), System (0x4) and Archive (0x20), the
          // four bits this form edits. Other bits on disk, such as Directory, must not make an
          // unchanged item count as edited.
          item.IsEdited_Attributes = item.FileAttributes != (fsi.Attributes & AttributeItem.EDITABLE);
          // Whatever RestoreOriginal leaves is compared with the disk: a value equal to the file's
          // current one is unflagged, and any other value stays flagged and coloured.
          item.IsEdited_DateModified = item.DateModified != fsi.LastWriteTime;
          item.IsEdited_DateCreation = item.DateCreation != fsi.CreationTime;

          var listViewItem = new ListViewItemEx(new string[] { item.Name, AttributesEditorForm.MakeAttributesString(item.FileAttributes),
              item.DateModified.ToString(FORMATSTRING_DATE) + "." + item.DateModified.Millisecond.ToString(FORMATSTRING_MSEC),
              item.DateCreation.ToString(FORMATSTRING_DATE) + "." + item.DateCreation.Millisecond.ToString(FORMATSTRING_MSEC), item.FileType });
          listViewItem.AttributeItem = item;
          listViewItem.UseItemStyleForSubItems = false;
          listViewItem.ImageKey = this.GetImageKey(item);
          if (item.IsEdited_Attributes)
          {
            listViewItem.SubItems[1].BackColor = this.COLOR_EDITEDCELL;
          }
          if (item.IsEdited_DateModified)
          {
            listViewItem.SubItems[2].BackColor = this.COLOR_EDITEDCELL;
          }
          if (item.IsEdited_DateCreation)
          {
            listViewItem.SubItems[3].BackColor = this.COLOR_EDITEDCELL;
          }
          if (item.IsEdited)
          {
            listViewItem.BackColor = this.COLOR_EDITEDROW;
          }
          this.listViewFolder.Items.Add(listViewItem);
        }
      }
      this.listViewFolder.EndUpdate();
      // The guard keeps checkedListBox1_ItemCheck from treating the reset of the four boxes as an
      // attribute edit.
      this.fNowListViewItemChanging = true;
      for (int i = 0; i < 4; i++)
      {
        this.checkedListBox_Attributes.SetItemChecked(i, false);
      }
      this.fNowListViewItemChanging = false;

      this.toolStripStatusLabel_ItemPath.Text = "Undone.";

      this.UpdateButtons(true); // 編集カウンタを再計算。
    }

    /// <summary>ボタン等の状態と編集カウンタを更新する。</summary>
    /// <param name="fResult">true の場合、未選択時もステータスの表示を残す。</param>
    private void UpdateButtons(bool fResult)
    {
      // iTagged counts items with unsaved edits (IsEdited) for the Apply button and the
      // "edited/total" counter; fChanged uses IsChanged to enable Undo.
      int iTagged = 0;
      bool fChanged = false;
      foreach (var item in lstAttributeItems)
      {
        if (item.IsEdited) { iTagged++; }
        if (item.IsChanged) { fChanged = true; }
      }
      this.buttonApply.Enabled = (0 != iTagged);
      this.toolStripButton_Undo.Enabled = fChanged;
      // More than one entry is needed because the top of stckPreviousDir is the current folder.
      this.toolStripButton_GoBack.Enabled = (this.stckPreviousDir.Count > 1);
      this.toolStripButton_GoForward.Enabled = (this.stckNextDir.Count > 0);
      this.Text = "Attributes Editor - " + this.CurrentDir;
      this.toolStripTextBox_Address.Text = this.CurrentDir;
      this.toolStripDropDownButton_Table.Enabled = this.toolStripButton_Batch.Enabled = (0 != this.lstAttributeItems.Count);
      // Disabled for paths of 3 characters or fewer: "C:\" (3) turns it off, "C:\a" (4) turns it
      // on, and an empty CurrentDir (0) also turns it off.
      this.toolStripButton_UpOneLevel.Enabled = this.CurrentDir.Length > 3;

      this.toolStripStatusLabel_Counter.Text = iTagged + @"/" + this.lstAttributeItems.Count;
      // With nothing selected the editors are disabled; fResult true keeps a Save or Undo message
      // in the status bar.
      if (0 == this.listViewFolder.SelectedItems.Count)
      {
        this.dateTimePicker_Modified.Enabled = this.dateTimePicker_Created.Enabled = this.checkedListBox_Attributes.Enabled =
            this.nud_ModifiedMilliSecond.Enabled = this.nud_CreatedMilliSecond.Enabled = this.toolStripButton_Property.Enabled = false;
        if (!fResult) { this.toolStripStatusLabel_ItemPath.Text = string.Empty; }
      }
    }

    /// <summary>前に戻る。</summary>
    private void GoBack()
    {
      // The current folder moves to the forward stack, and the previous one is popped too because
      // UpdateFolder pushes it again. For example, back stack [A, B] with B on top becomes empty
      // with forward [B], and UpdateFolder(A) then gives back stack [A].
      if (this.stckPreviousDir.Count > 1)
      {
        this.stckNextDir.Push(this.stckPreviousDir.Pop());
        this.UpdateFolder(this.stckPreviousDir.Pop());
      }
    }

    /// <summary>次へ進む。</summary>
    private void GoForward()
    {
      if (this.stckNextDir.Count > 0)
      {
        // UpdateFolder pushes the popped folder onto stckPreviousDir, so it becomes current and
        // GoBack can return from it.
        this.UpdateFolder(this.stckNextDir.Pop());
      }
    }

    /// <summary>拡張子を拡張子別・フォルダ別アイコン画像管理キーに変換する。</summary>
    /// <param name="si">ReadOnly/Hidden/Archive属性および、ファイルかどうかのフラグを持つオブジェクト。</param>
    private string GetImageKey(AttributeItem si)
    {
      // 見つかる場合はキーが既に存在する。
      if (si.IsFolder) // フォルダーの場合、
      {
        // A folder with its own icon gets an image keyed by its full path; all other folders share
        // IMAGEKEY_FOLDER.
        if (si.HasFolderIcon) // カスタム フォルダーの場合、
        {
          if (!imageList1.Images.ContainsKey(si.Path))
          {
            imageList1.Images.Add(si.Path, PInvoke.GetIconFromPath(si.Path, true));
          }
          return si.Path;
        }
        return AttributesEditorForm.IMAGEKEY_FOLDER;
      }
      else
      {
        // Extensionless files and files with their own icon are keyed by full path; the rest share
        // one image per lower-cased extension, so "a.TXT" and "b.txt" both use ".txt".
        string sExt = System.IO.Path.GetExtension(si.Path).ToLower(); // sExtが空の場合、
        if (string.IsNullOrEmpty(sExt) || si.HasFileIcon)
        {
          // Each key is loaded once; later items with the same key reuse the cached image.
          if (!imageList1.Images.ContainsKey(si.Path))
          {
            imageList1.Images.Add(si.Path, PInvoke.GetIconFromPath(si.Path, false));
          }
          return si.Path;
        }
        if (!imageList1.Images.ContainsKey(sExt))
        {
          imageList1.Images.Add(sExt, PInvoke.GetIconFromPath(si.Path, false));
        }
        return sExt;
      }
    }

    /// <summary>マウスボタンの"進む"と"戻る"を横取りする。</summary>
    private IntPtr MouseProc(int nCode, IntPtr wParam, IntPtr lParam)
    {
      // A negative nCode means the hook must pass the message on without handling it.
      if (nCode >= 0)
      {
        if ((int)wParam == 0x020B) // WM_XBUTTONDOWN。XBUTTON1, 2はサイドボタン。
        {
          // Control.MouseButtons reports the buttons held at this moment, which tells the two side
          // buttons apart.
          MouseButtons mb = Control.MouseButtons;
          if (mb == MouseButtons.XButton1) { this.GoBack(); }
          else if (mb == MouseButtons.XButton2) { this.GoForward(); }
          // Returning non-zero swallows the side-button press, so the window under the cursor does
          // not also receive it.
          return new IntPtr(1);
        }
      }
      // Every other message continues down the hook chain.
      return PInvoke.CallNextHookEx(this.hHook_Mouse, nCode, wParam, lParam);
    }

    #endregion

    #region 補助メソッド

    /// <summary>ファイルのアトリビュートを表す文字列を生成する。</summary>
    /// <param name="fa">FileAttributes。</param>
    /// <returns>S/R/H/Aを並べた文字列。</returns>
    private static string MakeAttributesString(FileAttributes fa)
    {
      // Letters follow the order System, ReadOnly, Hidden, Archive of ARRAY_FILEATTRIBUTES and the
      // check boxes; for example, ReadOnly|Archive gives "RA", and none of the four bits gives an
      // empty string.
      string result = string.Empty;
      if ((fa & FileAttributes.System) == FileAttributes.System) { result += "S"; }
      if ((fa & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) { result += "R"; }
      if ((fa & FileAttributes.Hidden) == FileAttributes.Hidden) { result += "H"; }
      if ((fa & FileAttributes.Archive) == FileAttributes.Archive) { result += "A"; }
      return result;
    }

    /// <summary>フォーム オブジェクトに使用される適切なフォントを取得する。</summary>
    /// <param name="fJa">日本語か？</param>
    /// <returns>リソースに指定されたフォント名とサイズのフォント。</returns>
    private static System.Drawing.Font MakeDefaultFont(bool fJa)
    {
      try
      {
        // Font name and size come from resources; a size that does not parse becomes 9 points.
        string fontName = fJa ? Resource1.fontName_Ja : Resource1.fontName_En;
        float fontSize;
        if (!float.TryParse(fJa ? Resource1.fontSize_Ja : Resource1.fontSize_En, out fontSize)) { fontSize = 9; }
        return new System.Drawing.Font(fontName, fontSize);
      }
      catch { return null; } // これでダメなら既定値に丸投げ。
    }

    #endregion

    #region イベントハンドラ

    /// <summary>フォーム初期化用のハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void AttributesEditorForm_Load(object sender, EventArgs e)
    {
      // Runs before the form is first shown, so saved bounds and column widths apply from the
      // start.
      this.ReadSettings();

      if (!string.IsNullOrEmpty(strArg))
      {
        try
        {
          // A folder argument is opened directly; a file argument opens its parent folder and
          // selects the file through strPathToSelect; anything else is ignored.
          if (Directory.Exists(strArg)) { UpdateFolder(strArg); }
          else if (File.Exists(strArg))
          {
            this.strPathToSelect = strArg;
            this.UpdateFolder(Path.GetDirectoryName(strArg));
          }
        }
        catch { MessageBox.Show("Invalid path string."); }
      }

      this.hookProc_Mouse = new HookProc(this.MouseProc);
      // The hook is limited to this UI thread by its thread id and relies on hookProc_Mouse,
      // assigned just above, to keep the delegate alive.
      this.hHook_Mouse = PInvoke.SetWindowsHookEx(7, this.hookProc_Mouse, IntPtr.Zero, PInvoke.GetCurrentThreadId()); // WH_MOUSE
    }

    /// <summary>キー操作のハンドラ。</summary>
    private void AttributesEditorForm_KeyDown(object sender, KeyEventArgs e)
    {
      // These shortcuts reach the form first because KeyPreview is true; the ones that also mean
      // something in the address box are skipped while it has focus.
      switch (e.KeyCode)
      {
        case Keys.A:
          if (e.Modifiers == Keys.Control && !this.toolStripTextBox_Address.Focused)
          {
            this.listViewFolder.BeginUpdate();
            // BeginUpdate and EndUpdate batch the redraw, while each selection still raises
            // ItemSelectionChanged.
            foreach (ListViewItem item in this.listViewFolder.Items) { item.Selected = true; }
            this.listViewFolder.EndUpdate();
          }
          break;
        case Keys.B:
          if (e.Modifiers == Keys.Control) { this.toolStripButton_Batch.PerformClick(); }
          break;
        case Keys.Back:
          if (!this.toolStripTextBox_Address.Focused && this.toolStripButton_UpOneLevel.Enabled)
          {
            this.toolStripButton_UpOneLevel.PerformClick();
          }
          break;
        case Keys.E:
          if (e.Modifiers == Keys.Control)
          {
            // Export and import follow the enabled state of the snapshot button, which
            // UpdateButtons ties to a non-empty list; otherwise the key only beeps.
            if (this.toolStripDropDownButton_Table.Enabled) { this.ExportSnapshot(); }
            else { SystemSounds.Beep.Play(); }
          }
          break;
        case Keys.I:
          if (e.Modifiers == Keys.Control)
          {
            if (this.toolStripDropDownButton_Table.Enabled) { this.ImportSnapshot(); }
            else { SystemSounds.Beep.Play(); }
          }
          break;
        case Keys.Left:
          if (e.Modifiers == Keys.Alt) { this.toolStripButton_GoBack.PerformClick(); }
          break;
        case Keys.O:
          if (e.Modifiers == Keys.Control) { this.BrowseFolder(); }
          break;
        case Keys.Right:
          if (e.Modifiers == Keys.Alt) { this.toolStripButton_GoForward.PerformClick(); }
          break;
        case Keys.S:
          // Ctrl+S calls Save even while the Apply button is disabled; with no edits nothing is
          // written.
          if (e.Modifiers == Keys.Control) { this.Save(); }
          break;
        case Keys.Z:
          if (e.Modifiers == Keys.Control && !this.toolStripTextBox_Address.Focused) { this.Undo(); }
          break;
        case Keys.D:
          if (e.Modifiers == Keys.Alt) { this.toolStripTextBox_Address.Focus(); } // テキストボックスにフォーカスを戻したい。
          break;
        case Keys.F5:
          // F5 ignores modifiers and reloads through the Go button.
          this.toolStripButton_Go.PerformClick(); break;
        default: break;
      }
    }

    /// <summary>フォーム終了時のハンドラ。</summary>
    private void AttributesEditorForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Settings are saved on every close, whether through the Close button or the window frame.
      this.SaveSettings();
    }

    /// <summary>リストビューアイテムの選択状態が変わった時のイベントハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベント情報。</param>
    private void listViewFolder_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
      // Updated from each single-item event, so the list matches the selection one change at a
      // time.
      if (e.IsSelected) { this.lstSelectedAttributeItems.Add(((ListViewItemEx)e.Item).AttributeItem); }
      else { this.lstSelectedAttributeItems.Remove(((ListViewItemEx)e.Item).AttributeItem); }

      this.fNowListViewItemChanging = true;
      int selected = lstSelectedAttributeItems.Count;
      // The editors are enabled for any selection; the branches below then fill them.
      this.nud_ModifiedMilliSecond.Enabled = this.nud_CreatedMilliSecond.Enabled = this.checkedListBox_Attributes.Enabled =
        this.dateTimePicker_Modified.Enabled = this.dateTimePicker_Created.Enabled = 0 != selected;
      if (0 == selected)
      {
        this.dateTimePicker_Modified.Enabled = this.dateTimePicker_Created.Enabled = 
          this.nud_ModifiedMilliSecond.Enabled = this.nud_CreatedMilliSecond.Enabled = 
          this.toolStripButton_Property.Enabled = this.checkedListBox_Attributes.Enabled = false;
        for (int i = 0; i < 4; i++)
        {
          this.checkedListBox_Attributes.SetItemChecked(i, false);
        }
        this.toolStripStatusLabel_ItemPath.Text = string.Empty;
      }
      else if (1 == selected)
      {
        AttributeItem si = ((ListViewItemEx)listViewFolder.SelectedItems[0]).AttributeItem;
        DateTime dtModified = si.DateModified;
        DateTime dtCreated = si.DateCreation;
        this.dateTimePicker_Modified.Value = dtModified;
        this.dateTimePicker_Created.Value = dtCreated;
        // The part below one millisecond is the value minus itself truncated to whole
        // milliseconds; a time with Millisecond 123 and 4567 extra ticks gives 123 + 4567 / 10000
        // = 123.4567 in the box.
        TimeSpan ts_Modified = dtModified - new DateTime(dtModified.Year, dtModified.Month, dtModified.Day, dtModified.Hour, dtModified.Minute, dtModified.Second, dtModified.Millisecond);
        TimeSpan ts_Created = dtCreated - new DateTime(dtCreated.Year, dtCreated.Month, dtCreated.Day, dtCreated.Hour, dtCreated.Minute, dtCreated.Second, dtCreated.Millisecond);
        nud_ModifiedMilliSecond.Value = dtModified.Millisecond + ts_Modified.Ticks / 10000m;
        nud_CreatedMilliSecond.Value = dtCreated.Millisecond + ts_Created.Ticks / 10000m;
        // Box positions 0-3 are System, ReadOnly, Hidden and Archive, the same order as
        // ARRAY_FILEATTRIBUTES.
        this.checkedListBox_Attributes.SetItemChecked(0, si.IsSystem);
        this.checkedListBox_Attributes.SetItemChecked(1, si.IsReadOnly);
        this.checkedListBox_Attributes.SetItemChecked(2, si.IsHidden);
        this.checkedListBox_Attributes.SetItemChecked(3, si.IsArchive);

        this.toolStripStatusLabel_ItemPath.Text = si.Name;
        this.toolStripButton_Property.Enabled = true;
      }
      else if (1 < selected)
      {
        // 全項目に共通する属性はチェック、一部だけの属性は不確定状態で表示する。
        int[] counts = new int[4] { 0, 0, 0, 0 };
        // counts[j] is the number of selected items that have attribute j; with 3 items of which 2
        // are Hidden, counts[2] is 2 and the Hidden box becomes indeterminate, while a bit set on
        // all 3 is checked and one set on none is cleared.
        for (int i = 0; i < this.lstSelectedAttributeItems.Count; i++)
        {
          FileAttributes fa = this.lstSelectedAttributeItems[i].FileAttributes;
          for (int j = 0; j < 4; j++) // アトリビュート判定を集計。
          {
            if ((fa & this.ARRAY_FILEATTRIBUTES[j]) == this.ARRAY_FILEATTRIBUTES[j])
              { counts[j]++; }
          }
        }
        for (int i = 0; i < 4; i++)
        {
          if (counts[i] == selected) { this.checkedListBox_Attributes.SetItemChecked(i, true); }
          else if (0 < counts[i]) { this.checkedListBox_Attributes.SetItemCheckState(i, CheckState.Indeterminate); }
          else { this.checkedListBox_Attributes.SetItemChecked(i, false); }
        }

        this.toolStripStatusLabel_ItemPath.Text = selected + this.RESSTR_ITEM;
        this.toolStripButton_Property.Enabled = false;
      }

      // Cleared at the end so later user changes to the editors count as edits again.
      this.fNowListViewItemChanging = false;
    }

    /// <summary>リストビューアイテムのディレクトリを開いて移動した時のイベントハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベント情報。</param>
    private void listViewFolder_ItemActivate(object sender, EventArgs e)
    {
      // Only a single selected folder is opened; activating a file does nothing.
      if (1 == listViewFolder.SelectedItems.Count)
      {
        string path = ((ListViewItemEx)listViewFolder.SelectedItems[0]).AttributeItem.Path;
        if (Directory.Exists(path))
        {
          stckNextDir.Clear(); // 進むボタンを除去する。
          this.UpdateFolder(path);
        }
      }
    }

    /// <summary>独自実装の列クリックハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベント情報。</param>
    private void listViewFolder_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      // Each click flips the direction stored for that column and installs a new ViewSorter, which
      // sorts the rows; UpdateFolder removes the sorter again.
      this.arrSortings[e.Column] = !this.arrSortings[e.Column];
      this.listViewFolder.ListViewItemSorter = new ViewSorter(e.Column, this.arrSortings[e.Column]);
    }

    /// <summary>右クリックで選択項目のシェル コンテキストメニューを表示するハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベント情報。</param>
    private void listViewFolder_MouseClick(object sender, MouseEventArgs e)
    {
      // Only the right button opens the menu, and the menu acts on the current selection rather
      // than on the row under the cursor.
      if (e.Button != MouseButtons.Right) { return; }

      // With nothing selected no PIDL is created and no menu appears.
      List<string> paths = new List<string>();

      foreach (ListViewItemEx item in this.listViewFolder.SelectedItems)
      {
        paths.Add(item.AttributeItem.Path);
      }

      var iShellFolderGuid = new System.Guid("{000214E6-0000-0000-C000-000000000046}");
      var iContextMenuGuid = new System.Guid("{000214E4-0000-0000-C000-000000000046}");
      IShellFolder iShellFolder = null;
      var iidsFull = new List<IntPtr>();

      try
      {
        // アイテムのPIDLを作成する。
        var iidsLast = new List<IntPtr>();
        foreach (var path in paths)
        {
          // Paths that the shell cannot turn into a PIDL are skipped.
          var iidFull = PInvoke.ILCreateFromPath(path);
          if (iidFull != IntPtr.Zero)
          {
            iidsFull.Add(iidFull);
            // ILFindLastID returns a pointer into the full PIDL. Only the full PIDLs in iidsFull
            // are freed, and the iidsLast pointers die with them.
            iidsLast.Add(PInvoke.ILFindLastID(iidFull)); // ILFindLastIDで最後(自分自身)のpidlを取得する。
          }
        }
        IntPtr ppIDL;
        // The parent folder is bound from the first item only, and its IShellFolder then receives
        // the last-segment PIDLs of all items, which matches because every row comes from the same
        // folder listing.
        if (iidsFull.Count > 0 && PInvoke.SHBindToParent(iidsFull[0], iShellFolderGuid, out iShellFolder, out ppIDL) == S_OK)
        {
          var iidsArray = iidsLast.ToArray();
          uint rgfReserved = 0;
          object iunknown;
          if (iShellFolder.GetUIObjectOf(this.Handle, iidsArray.Length, iidsArray, ref iContextMenuGuid, ref rgfReserved, out iunknown) == S_OK)
          {
            // The object is kept in the field so WndProc can pass menu messages to it while
            // TrackPopupMenu runs.
            this.iContextMenu2 = iunknown as IContextMenu2;
            if (this.iContextMenu2 != null)
            {
              using (var cm = new System.Windows.Forms.ContextMenu())
              {
                var position = listViewFolder.PointToScreen(e.Location);
                uint fFlags = 0;
                if ((ModifierKeys & Keys.Shift) == Keys.Shift) { fFlags |= 0x100; } // CMF_EXTENDEDVERBS
                // Command IDs start at 1 so that a return value of 0 from TrackPopupMenu can mean
                // the menu was dismissed.
                var hr = this.iContextMenu2.QueryContextMenu(cm.Handle, 0, 1, 0xFFFF, fFlags);
                // A failing HRESULT has its sign bit set. In that case no menu is shown.
                if (MCR.SUCCEEDED(hr))
                {
                  var commandId = PInvoke.TrackPopupMenu(
                      cm.Handle, 0x100, position.X, position.Y, 0, this.Handle, IntPtr.Zero); // TPM_RETURNCMD
                  // A returned ID n maps back to the verb offset n - 1 because the menu was filled
                  // from ID 1; ID 5, for example, invokes offset 4.
                  if (commandId != 0)
                  {
                    var info = new CMINVOKECOMMANDINFO();
                    info.cbSize = Marshal.SizeOf(info);
                    info.fMask = 0;
                    info.hwnd = this.Handle;
                    info.lpVerb = (IntPtr)((commandId - 1) & 0xFFFF);
                    info.lpParameters = IntPtr.Zero;
                    info.lpDirectory = IntPtr.Zero;
                    info.nShow = 1; // SW_SHOWNORMAL
                    info.dwHotKey = 0;
                    info.hIcon = IntPtr.Zero;
                    this.iContextMenu2.InvokeCommand(ref info);
                  }
                }
              }
            }
          }
        }
      }
      finally
      {
        // Runs after the menu has closed: both COM objects are released, the field is cleared so
        // WndProc stops forwarding, and each full PIDL is freed.
        if (iShellFolder != null)
        {
          Marshal.ReleaseComObject(iShellFolder);
        }
        if (this.iContextMenu2 != null)
        {
          Marshal.ReleaseComObject(this.iContextMenu2);
          this.iContextMenu2 = null;
        }
        foreach (var iidFull in iidsFull)
        {
          if (iidFull != IntPtr.Zero)
          {
            Marshal.FreeCoTaskMem(iidFull);
          }
        }
      }
    }

    /// <summary>フォルダを開くボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void buttonBrowseFolder_Click(object sender, EventArgs e)
    {
      BrowseFolder();
    }

    /// <summary>終了ボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void buttonClose_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>親フォルダへのパスへシフトするボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripButton_UpOneLevel_Click(object sender, System.EventArgs e)
    {
      if (!string.IsNullOrEmpty(CurrentDir))
      {
        try
        {
          // GetParent returns null at a root, and then nothing happens.
          DirectoryInfo di = Directory.GetParent(CurrentDir);
          if (null != di && di.Exists) { this.UpdateFolder(di.FullName); }
        }
        catch { MessageBox.Show("Accessing denied."); }
      }
    }

    /// <summary>アドレスバーの内容へ移動する。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripButton_Go_Click(object sender, EventArgs e)
    {
      string address = this.toolStripTextBox_Address.Text;
      // An empty address reloads the current folder; since the path equals CurrentDir nothing is
      // pushed onto the history, but unsaved edits are dropped.
      if (string.IsNullOrEmpty(address)) { this.UpdateFolder(CurrentDir); return; }
      // Any other text goes straight to UpdateFolder, which shows a message when the folder does
      // not exist.
      this.UpdateFolder(address);
    }

    /// <summary>プロパティボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripButton_Property_Click(object sender, EventArgs e)
    {
      if (1 == this.listViewFolder.SelectedItems.Count)
      {
        AttributeItem row = ((ListViewItemEx)this.listViewFolder.SelectedItems[0]).AttributeItem;

        // Opens the shell properties dialog of the single selected item through the "properties"
        // verb.
        var info = new SHELLEXECUTEINFO();
        info.cbSize = Marshal.SizeOf(info);
        info.fMask = 0x0000040C;
        info.lpFile = row.Path;
        info.lpVerb = "properties";
        info.hWnd = this.Handle;
        PInvoke.ShellExecuteEx(ref info);
      }
    }

    /// <summary>戻るボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripButton_GoBack_Click(object sender, EventArgs e)
    {
      this.GoBack();
    }

    /// <summary>進むボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripButton_GoForward_Click(object sender, EventArgs e)
    {
      this.GoForward();
    }

    /// <summary>アドレスバーの改行で直接移動する。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripTextBoxAddress_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        // Marking the key handled stops the text box's default processing of Enter.
        e.Handled = true;
        // Navigation happens only for an existing folder that differs from the current one
        // ignoring case; an exception from Directory.Exists or UpdateFolder plays the Hand sound.
        try { if (Directory.Exists(toolStripTextBox_Address.Text) && !string.Equals(this.CurrentDir, this.toolStripTextBox_Address.Text, StringComparison.OrdinalIgnoreCase)) this.UpdateFolder(this.toolStripTextBox_Address.Text); }
        catch { SystemSounds.Hand.Play(); }
      }
    }

    /// <summary>スナップショットの出し入れメニュー。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripDropDownButton_Table_DropDownOpening(object sender, EventArgs e)
    {
      // Both menu entries are enabled only while the folder has at least one entry.
      tsmi_TableExport.Enabled = tsmi_TableImport.Enabled = (0 != lstAttributeItems.Count);
    }

    /// <summary>元に戻すボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void buttonUndo_Click(object sender, EventArgs e)
    {
      this.Undo();
    }

    /// <summary>保存ボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void buttonApply_Click(object sender, EventArgs e)
    {
      this.Save();
    }

    /// <summary>統一設定ボタンのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripButton_Batch_Click(object sender, EventArgs e)
    {
      // The dialog starts with the last choices, which are stored back only when it closes with
      // OK; Cancel keeps all three and ends the batch.
      using (BatchForm dialog = new BatchForm(fBatch_All, fBatch_Creation, iBatch_Interval))
      {
        if (DialogResult.OK == dialog.ShowDialog(this)) { this.fBatch_All = dialog.BT_All; this.fBatch_Creation = dialog.BT_Creation; this.iBatch_Interval = dialog.BT_Interval; }
        else { return; }
      }
      // Nothing to do with an empty list or, in selection mode, with no selection.
      if (0 == this.listViewFolder.Items.Count || (!this.fBatch_All && 0 == this.listViewFolder.SelectedItems.Count)) { return; }

      // Column 3 holds creation times and column 2 modification times.
      int col = this.fBatch_Creation ? 3 : 2;
      // The first item of the chosen set is the base: its time stays as it is, and each later item
      // gets the previous value plus the interval.
      ListViewItem baseItem = this.fBatch_All ? this.listViewFolder.Items[0] : this.listViewFolder.SelectedItems[0];

      var items = this.fBatch_All ? (ICollection)this.listViewFolder.Items : this.listViewFolder.SelectedItems;
      AttributeItem si = ((ListViewItemEx)baseItem).AttributeItem;
      DateTime dt = this.fBatch_Creation ? si.DateCreation : si.DateModified;
      // One millisecond is 10000 ticks; with an interval of 1000 and a base of 10:00:00.000, three
      // items become 10:00:00.000, 10:00:01.000 and 10:00:02.000.
      var ts = new TimeSpan(this.iBatch_Interval * 10000L);
      bool first = true;
      this.listViewFolder.BeginUpdate();
      foreach (ListViewItem item in items)
      {
        if (first) { first = false; }
        else
        {
          si = ((ListViewItemEx)item).AttributeItem;
          dt += ts;
          // Each later item is flagged and coloured as edited without comparing its new time with
          // the disk value.
          if (this.fBatch_Creation) { si.DateCreation = dt; si.IsEdited_DateCreation = true; }
          else { si.DateModified = dt; si.IsEdited_DateModified = true; }
          item.SubItems[col].Text = dt.ToString(AttributesEditorForm.FORMATSTRING_DATE) + "." + dt.Millisecond.ToString(AttributesEditorForm.FORMATSTRING_MSEC);
          item.BackColor = this.COLOR_EDITEDROW;
          item.SubItems[col].BackColor = this.COLOR_EDITEDCELL;
        }
      }
      this.listViewFolder.EndUpdate();
      this.UpdateButtons(false);
    }

    /// <summary>チェックボックスのハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // ItemCheck fires before the box changes, so the loop reads the current boxes and the
      // changing one is then set from e.NewValue.
      if (this.fNowListViewItemChanging) { return; }
      FileAttributes newFileAttributes = 0;
      for (int i = 0; i < this.checkedListBox_Attributes.Items.Count; i++)
      {
        // Box i maps to ARRAY_FILEATTRIBUTES[i]; with System and Hidden checked and ReadOnly being
        // checked, the result is System|ReadOnly|Hidden, shown as "SRH".
        if (this.checkedListBox_Attributes.GetItemChecked(i)) { newFileAttributes |= this.ARRAY_FILEATTRIBUTES[i]; }
      }
      if (e.NewValue == CheckState.Checked) { newFileAttributes |= this.ARRAY_FILEATTRIBUTES[e.Index]; }
      else { newFileAttributes &= ~this.ARRAY_FILEATTRIBUTES[e.Index]; } // ~はビット反転。
      string sAttr = MakeAttributesString(newFileAttributes);
      // The same attribute set replaces the attributes of every selected item, so after any click
      // all selected items share one set.
      foreach (ListViewItem item in this.listViewFolder.SelectedItems)
      {
        AttributeItem si = ((ListViewItemEx)item).AttributeItem;
        FileSystemInfo fsi = !si.IsFolder ? (FileSystemInfo)new FileInfo(si.Path) : new DirectoryInfo(si.Path);
        // Items whose path is gone are left untouched.
        if (fsi.Exists)
        {
          si.FileAttributes = newFileAttributes;
          item.SubItems[1].Text = sAttr;
          // The same mask as in Undo, so that bits like Directory or Compressed on disk never
          // mark the item as edited.
          bool fEdited = newFileAttributes != (fsi.Attributes & AttributeItem.EDITABLE);
          si.IsEdited_Attributes = fEdited;
          if (fEdited)
          {
            item.BackColor = this.COLOR_EDITEDROW;
            item.SubItems[1].BackColor = this.COLOR_EDITEDCELL;
          }
          else { item.BackColor = item.SubItems[1].BackColor = System.Drawing.SystemColors.Window; }
        }
      }
      this.UpdateButtons(false);
    }

    /// <summary>日時変更のハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void DateTimes_ValChanged(object sender, EventArgs e)
    {
      DateTimesOrNUD_ValueChanged(sender, true);
    }

    /// <summary>ミリ秒欄の変更のハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void nud_ValueChanged(object sender, EventArgs e)
    {
      DateTimesOrNUD_ValueChanged(sender, false);
    }

    /// <summary>日時欄またはミリ秒欄の変更のハンドラ。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="fDateTime">true なら日時欄、false ならミリ秒欄からの変更。</param>
    private void DateTimesOrNUD_ValueChanged(object sender, bool fDateTime)
    {
      // Ignored while the selection handler fills the editors.
      if (this.fNowListViewItemChanging) { return; }
      int col;
      DateTime dt;
      decimal dec;
      if (fDateTime)
      {
        DateTimePicker dtp = (DateTimePicker)sender;
        // Column 2 is the modified time and column 3 the creation time; the other half of the
        // value comes from the partner control on the same row of the form.
        col = dtp == this.dateTimePicker_Modified ? 2 : 3;
        dt = dtp.Value;
        dec = dtp == this.dateTimePicker_Modified ? this.nud_ModifiedMilliSecond.Value : this.nud_CreatedMilliSecond.Value;
      }
      else
      {
        NumericUpDown nud = (NumericUpDown)sender;
        col = nud == this.nud_ModifiedMilliSecond ? 2 : 3;
        dt = nud == this.nud_ModifiedMilliSecond ? this.dateTimePicker_Modified.Value : this.dateTimePicker_Created.Value;
        dec = nud.Value;
      }
      // This splits the NumericUpDown value into whole milliseconds and leftover ticks. For
      // 123.4567, msec is 123 and ticks is 4567.
      decimal msec = decimal.Floor(dec); // ミリ秒の整数部。
      long ticks = (long)((dec - msec) * 10000); // 1ミリ秒は10000ティック。
      // The picker supplies only year to second; its own milliseconds are replaced by the
      // NumericUpDown value.
      dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, (int)msec).AddTicks(ticks);
      this.listViewFolder.BeginUpdate();
      // Every selected item that still exists gets the same time.
      foreach (ListViewItem item in this.listViewFolder.SelectedItems)
      {
        AttributeItem si = ((ListViewItemEx)item).AttributeItem;
        FileSystemInfo fsi = !si.IsFolder ? (FileSystemInfo)new FileInfo(si.Path) : new DirectoryInfo(si.Path);
        if (fsi.Exists)
        {
          if (col == 2) { si.DateModified = dt; }
          else { si.DateCreation = dt; }
          // The text uses msec instead of dt.Millisecond so it matches the integer part that was
          // just entered.
          item.SubItems[col].Text = dt.ToString(AttributesEditorForm.FORMATSTRING_DATE) + "." + msec.ToString(AttributesEditorForm.FORMATSTRING_MSEC);
          bool fEdited;
          if (col == 2)
          {
            // An item counts as edited only while the new value differs from the file's time down
            // to the tick; setting it back to the disk value clears the flag.
            fEdited = fsi.LastWriteTime != dt; si.IsEdited_DateModified = fEdited;
          }
          else
          {
            fEdited = fsi.CreationTime != dt; si.IsEdited_DateCreation = fEdited;
          }
          if (fEdited)
          {
            item.BackColor = this.COLOR_EDITEDROW;
            item.SubItems[col].BackColor = this.COLOR_EDITEDCELL;
          }
          else
          {
            item.BackColor = item.SubItems[col].BackColor = SystemColors.Window;
          }
        }
      }
      this.listViewFolder.EndUpdate();
      this.UpdateButtons(false);
    }

    /// <summary>スナップショットの出し入れメニュー。</summary>
    /// <param name="sender">イベント発生元のオブジェクト。</param>
    /// <param name="e">イベントデータを格納しているオブジェクト。</param>
    private void toolStripDropDownButton_Table_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      // The drop-down is closed first so the file dialog does not open over the menu while it is
      // still shown.
      this.toolStripDropDownButton_Table.DropDown.Close();
      if (e.ClickedItem == this.tsmi_TableExport) { this.ExportSnapshot(); }
      else if (e.ClickedItem == this.tsmi_TableImport) { this.ImportSnapshot(); }
    }

    /// <summary>
    /// Fifth list view column, showing the file type text from PInvoke.GetFileType.
    /// </summary>
    private ColumnHeader columnHeader5;
    #endregion

    #region フォーム デザイナ

    private IContainer components;
    private CheckedListBox checkedListBox_Attributes;
    private Button buttonClose;
    private Button buttonApply;
    /// <summary>
    /// Its rows are ListViewItemEx objects whose AttributeItem links each row to its entry in
    /// lstAttributeItems.
    /// </summary>
    private ListViewEx listViewFolder;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private Button buttonBrowseFolder;
    private FolderBrowserDialog folderBrowserDialog;
    private DateTimePicker dateTimePicker_Modified;
    private DateTimePicker dateTimePicker_Created;
    private Label label_Modified;
    private Label label_Created;
    private ImageList imageList1;
    private ToolStrip toolStrip1;
    private ToolStripButton toolStripButton_UpOneLevel;
    private ToolStripButton toolStripButton_Browse;
    private ToolStripButton toolStripButton_Undo;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel toolStripStatusLabel_ItemPath;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripStatusLabel toolStripStatusLabel_Edited;
    private ToolStripStatusLabel toolStripStatusLabel_Counter;
    private ToolStripButton toolStripButton_Property;
    private ToolStripButton toolStripButton_GoBack;
    /// <summary>
    /// Holds milliseconds with four decimals, from 0 up to 999.9999 as set in InitializeComponent,
    /// so the fraction carries the extra ticks.
    /// </summary>
    private NumericUpDown nud_ModifiedMilliSecond;
    private NumericUpDown nud_CreatedMilliSecond;
    private ToolStripButton toolStripButton_Batch;
    /// <summary>
    /// Shows CurrentDir after each UpdateButtons; Enter in it navigates through
    /// toolStripTextBoxAddress_KeyPress.
    /// </summary>
    private ToolStripSpringTextBox toolStripTextBox_Address;
    private ToolStripDropDownButton toolStripDropDownButton_Table;
    private ToolStripMenuItem tsmi_TableExport;
    private ToolStripMenuItem tsmi_TableImport;
    private ToolStripButton toolStripButton_Go;
    private ToolStripButton toolStripButton_GoForward;

    /// <summary>デザイナ サポートに必要なメソッドです。</summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(AttributesEditorForm));
      this.checkedListBox_Attributes = new CheckedListBox();
      this.buttonClose = new Button();
      this.buttonApply = new Button();
      this.listViewFolder = new ListViewEx();
      this.columnHeader1 = new ColumnHeader();
      this.columnHeader2 = new ColumnHeader();
      this.columnHeader3 = new ColumnHeader();
      this.columnHeader4 = new ColumnHeader();
      this.columnHeader5 = new ColumnHeader();
      this.imageList1 = new ImageList(this.components);
      this.buttonBrowseFolder = new Button();
      this.folderBrowserDialog = new FolderBrowserDialog();
      this.dateTimePicker_Modified = new DateTimePicker();
      this.dateTimePicker_Created = new DateTimePicker();
      this.label_Modified = new Label();
      this.label_Created = new Label();
      this.toolStrip1 = new ToolStrip();
      this.toolStripButton_Browse = new ToolStripButton();
      this.toolStripButton_GoBack = new ToolStripButton();
      this.toolStripButton_GoForward = new ToolStripButton();
      this.toolStripButton_UpOneLevel = new ToolStripButton();
      this.toolStripButton_Undo = new ToolStripButton();
      this.toolStripButton_Property = new ToolStripButton();
      this.toolStripButton_Batch = new ToolStripButton();
      this.toolStripDropDownButton_Table = new ToolStripDropDownButton();
      this.tsmi_TableExport = new ToolStripMenuItem();
      this.tsmi_TableImport = new ToolStripMenuItem();
      this.toolStripTextBox_Address = new ToolStripSpringTextBox();
      this.toolStripButton_Go = new ToolStripButton();
      this.statusStrip1 = new StatusStrip();
      this.toolStripStatusLabel_ItemPath = new ToolStripStatusLabel();
      this.toolStripStatusLabel1 = new ToolStripStatusLabel();
      this.toolStripStatusLabel_Edited = new ToolStripStatusLabel();
      this.toolStripStatusLabel_Counter = new ToolStripStatusLabel();
      this.nud_ModifiedMilliSecond = new NumericUpDown();
      this.nud_CreatedMilliSecond = new NumericUpDown();
      this.toolStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      ((ISupportInitialize)this.nud_ModifiedMilliSecond).BeginInit();
      ((ISupportInitialize)this.nud_CreatedMilliSecond).BeginInit();
      this.SuspendLayout();
      // 
      // checkedListBox_Attributes
      // 
      this.checkedListBox_Attributes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.checkedListBox_Attributes.CheckOnClick = true;
      this.checkedListBox_Attributes.Enabled = false;
      this.checkedListBox_Attributes.Location = new Point(13, 508);
      this.checkedListBox_Attributes.Margin = new Padding(4);
      this.checkedListBox_Attributes.Name = "checkedListBox_Attributes";
      this.checkedListBox_Attributes.Size = new Size(140, 92);
      this.checkedListBox_Attributes.TabIndex = 2;
      this.checkedListBox_Attributes.ItemCheck += new ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonClose.DialogResult = DialogResult.Cancel;
      this.buttonClose.Location = new Point(879, 593);
      this.buttonClose.Margin = new Padding(4, 11, 4, 11);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new Size(85, 39);
      this.buttonClose.TabIndex = 9;
      this.buttonClose.Text = "終了";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
      // 
      // buttonApply
      // 
      this.buttonApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonApply.Enabled = false;
      this.buttonApply.Location = new Point(785, 593);
      this.buttonApply.Margin = new Padding(4, 11, 4, 11);
      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Size = new Size(85, 39);
      this.buttonApply.TabIndex = 8;
      this.buttonApply.Text = "保存";
      this.buttonApply.UseVisualStyleBackColor = true;
      this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
      // 
      // listViewFolder
      // 
      this.listViewFolder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.listViewFolder.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5 });
      this.listViewFolder.FullRowSelect = true;
      this.listViewFolder.GridLines = true;
      this.listViewFolder.HideSelection = false;
      this.listViewFolder.Location = new Point(13, 48);
      this.listViewFolder.Margin = new Padding(4);
      this.listViewFolder.Name = "listViewFolder";
      this.listViewFolder.Size = new Size(949, 441);
      this.listViewFolder.SmallImageList = this.imageList1;
      this.listViewFolder.TabIndex = 1;
      this.listViewFolder.UseCompatibleStateImageBehavior = false;
      this.listViewFolder.View = View.Details;
      this.listViewFolder.ColumnClick += new ColumnClickEventHandler(this.listViewFolder_ColumnClick);
      this.listViewFolder.ItemActivate += new EventHandler(this.listViewFolder_ItemActivate);
      this.listViewFolder.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listViewFolder_ItemSelectionChanged);
      this.listViewFolder.MouseClick += new MouseEventHandler(this.listViewFolder_MouseClick);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "ファイル名";
      this.columnHeader1.Width = 181;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "属性";
      this.columnHeader2.Width = 62;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "更新日時";
      this.columnHeader3.Width = 190;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "作成日時";
      this.columnHeader4.Width = 190;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "種類";
      this.columnHeader5.Width = 73;
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
      this.imageList1.ImageSize = new Size(16, 16);
      this.imageList1.TransparentColor = Color.Transparent;
      // 
      // buttonBrowseFolder
      // 
      this.buttonBrowseFolder.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonBrowseFolder.Location = new Point(693, 593);
      this.buttonBrowseFolder.Margin = new Padding(4, 11, 4, 11);
      this.buttonBrowseFolder.Name = "buttonBrowseFolder";
      this.buttonBrowseFolder.Size = new Size(85, 39);
      this.buttonBrowseFolder.TabIndex = 7;
      this.buttonBrowseFolder.Text = "参照...";
      this.buttonBrowseFolder.UseVisualStyleBackColor = true;
      this.buttonBrowseFolder.Click += new EventHandler(this.buttonBrowseFolder_Click);
      // 
      // folderBrowserDialog
      // 
      this.folderBrowserDialog.ShowNewFolderButton = false;
      // 
      // dateTimePicker_Modified
      // 
      this.dateTimePicker_Modified.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.dateTimePicker_Modified.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
      this.dateTimePicker_Modified.Enabled = false;
      this.dateTimePicker_Modified.Format = DateTimePickerFormat.Custom;
      this.dateTimePicker_Modified.Location = new Point(261, 501);
      this.dateTimePicker_Modified.Margin = new Padding(4);
      this.dateTimePicker_Modified.Name = "dateTimePicker_Modified";
      this.dateTimePicker_Modified.Size = new Size(255, 27);
      this.dateTimePicker_Modified.TabIndex = 3;
      this.dateTimePicker_Modified.ValueChanged += new EventHandler(this.DateTimes_ValChanged);
      // 
      // dateTimePicker_Created
      // 
      this.dateTimePicker_Created.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.dateTimePicker_Created.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
      this.dateTimePicker_Created.Enabled = false;
      this.dateTimePicker_Created.Format = DateTimePickerFormat.Custom;
      this.dateTimePicker_Created.Location = new Point(261, 544);
      this.dateTimePicker_Created.Margin = new Padding(4);
      this.dateTimePicker_Created.Name = "dateTimePicker_Created";
      this.dateTimePicker_Created.Size = new Size(255, 27);
      this.dateTimePicker_Created.TabIndex = 5;
      this.dateTimePicker_Created.ValueChanged += new EventHandler(this.DateTimes_ValChanged);
      // 
      // label_Modified
      // 
      this.label_Modified.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label_Modified.AutoSize = true;
      this.label_Modified.Location = new Point(179, 508);
      this.label_Modified.Margin = new Padding(4, 0, 4, 0);
      this.label_Modified.Name = "label_Modified";
      this.label_Modified.Size = new Size(69, 20);
      this.label_Modified.TabIndex = 9;
      this.label_Modified.Text = "更新日時";
      // 
      // label_Created
      // 
      this.label_Created.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.label_Created.AutoSize = true;
      this.label_Created.Location = new Point(179, 552);
      this.label_Created.Margin = new Padding(4, 0, 4, 0);
      this.label_Created.Name = "label_Created";
      this.label_Created.Size = new Size(69, 20);
      this.label_Created.TabIndex = 10;
      this.label_Created.Text = "作成日時";
      // 
      // toolStrip1
      // 
      this.toolStrip1.AutoSize = false;
      this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
      this.toolStrip1.ImageScalingSize = new Size(20, 20);
      this.toolStrip1.Items.AddRange(new ToolStripItem[] {
        this.toolStripButton_Browse, this.toolStripButton_GoBack, this.toolStripButton_GoForward, this.toolStripButton_UpOneLevel,
        this.toolStripButton_Undo, this.toolStripButton_Property, this.toolStripButton_Batch, this.toolStripDropDownButton_Table,
        this.toolStripTextBox_Address, this.toolStripButton_Go });
      this.toolStrip1.Location = new Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Padding = new Padding(11, 3, 15, 0);
      this.toolStrip1.Size = new Size(977, 44);
      this.toolStrip1.TabIndex = 0;
      // 
      // toolStripButton_Browse
      // 
      this.toolStripButton_Browse.AutoSize = false;
      this.toolStripButton_Browse.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_Browse.Image = (Image)resources.GetObject("toolStripButton_Browse.Image");
      this.toolStripButton_Browse.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_Browse.Name = "toolStripButton_Browse";
      this.toolStripButton_Browse.Size = new Size(24, 24);
      this.toolStripButton_Browse.ToolTipText = "フォルダの参照...    Ctrl + O";
      this.toolStripButton_Browse.Click += new EventHandler(this.buttonBrowseFolder_Click);
      // 
      // toolStripButton_GoBack
      // 
      this.toolStripButton_GoBack.AutoSize = false;
      this.toolStripButton_GoBack.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_GoBack.Enabled = false;
      this.toolStripButton_GoBack.Image = (Image)resources.GetObject("toolStripButton_GoBack.Image");
      this.toolStripButton_GoBack.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_GoBack.Name = "toolStripButton_GoBack";
      this.toolStripButton_GoBack.Size = new Size(24, 24);
      this.toolStripButton_GoBack.ToolTipText = "戻る    Alt + ←";
      this.toolStripButton_GoBack.Click += new EventHandler(this.toolStripButton_GoBack_Click);
      // 
      // toolStripButton_GoForward
      // 
      this.toolStripButton_GoForward.AutoSize = false;
      this.toolStripButton_GoForward.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_GoForward.Enabled = false;
      this.toolStripButton_GoForward.Image = (Image)resources.GetObject("toolStripButton_GoForward.Image");
      this.toolStripButton_GoForward.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_GoForward.Name = "toolStripButton_GoForward";
      this.toolStripButton_GoForward.Size = new Size(24, 24);
      this.toolStripButton_GoForward.Text = "toolStripButton1";
      this.toolStripButton_GoForward.ToolTipText = "進む    Alt + →";
      this.toolStripButton_GoForward.Click += new EventHandler(this.toolStripButton_GoForward_Click);
      // 
      // toolStripButton_UpOneLevel
      // 
      this.toolStripButton_UpOneLevel.AutoSize = false;
      this.toolStripButton_UpOneLevel.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_UpOneLevel.Enabled = false;
      this.toolStripButton_UpOneLevel.Image = (Image)resources.GetObject("toolStripButton_UpOneLevel.Image");
      this.toolStripButton_UpOneLevel.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_UpOneLevel.Name = "toolStripButton_UpOneLevel";
      this.toolStripButton_UpOneLevel.Size = new Size(24, 24);
      this.toolStripButton_UpOneLevel.Text = "toolStripButton1";
      this.toolStripButton_UpOneLevel.ToolTipText = "1つ上のフォルダへ    Backspace";
      this.toolStripButton_UpOneLevel.Click += new EventHandler(this.toolStripButton_UpOneLevel_Click);
      // 
      // toolStripButton_Undo
      // 
      this.toolStripButton_Undo.AutoSize = false;
      this.toolStripButton_Undo.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_Undo.Enabled = false;
      this.toolStripButton_Undo.Image = (Image)resources.GetObject("toolStripButton_Undo.Image");
      this.toolStripButton_Undo.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_Undo.Name = "toolStripButton_Undo";
      this.toolStripButton_Undo.Size = new Size(24, 24);
      this.toolStripButton_Undo.ToolTipText = "すべて元に戻す    Ctrl + Z";
      this.toolStripButton_Undo.Click += new EventHandler(this.buttonUndo_Click);
      // 
      // toolStripButton_Property
      // 
      this.toolStripButton_Property.AutoSize = false;
      this.toolStripButton_Property.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_Property.Enabled = false;
      this.toolStripButton_Property.Image = (Image)resources.GetObject("toolStripButton_Property.Image");
      this.toolStripButton_Property.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_Property.Name = "toolStripButton_Property";
      this.toolStripButton_Property.Size = new Size(24, 24);
      this.toolStripButton_Property.ToolTipText = "プロパティ";
      this.toolStripButton_Property.Click += new EventHandler(this.toolStripButton_Property_Click);
      // 
      // toolStripButton_Batch
      // 
      this.toolStripButton_Batch.AutoSize = false;
      this.toolStripButton_Batch.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_Batch.Enabled = false;
      this.toolStripButton_Batch.Image = (Image)resources.GetObject("toolStripButton_Batch.Image");
      this.toolStripButton_Batch.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_Batch.Name = "toolStripButton_Batch";
      this.toolStripButton_Batch.Size = new Size(24, 24);
      this.toolStripButton_Batch.Text = "タイムスタンプの一括編集    Ctrl + B";
      this.toolStripButton_Batch.Click += new EventHandler(this.toolStripButton_Batch_Click);
      // 
      // toolStripDropDownButton_Table
      // 
      this.toolStripDropDownButton_Table.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripDropDownButton_Table.DropDownItems.AddRange(new ToolStripItem[] { this.tsmi_TableExport, this.tsmi_TableImport });
      this.toolStripDropDownButton_Table.Enabled = false;
      this.toolStripDropDownButton_Table.Image = (Image)resources.GetObject("toolStripDropDownButton_Table.Image");
      this.toolStripDropDownButton_Table.ImageTransparentColor = Color.Magenta;
      this.toolStripDropDownButton_Table.Name = "toolStripDropDownButton_Table";
      this.toolStripDropDownButton_Table.Size = new Size(34, 38);
      this.toolStripDropDownButton_Table.ToolTipText = "スナップショットのエクスポート/インポート";
      this.toolStripDropDownButton_Table.DropDownOpening += new EventHandler(this.toolStripDropDownButton_Table_DropDownOpening);
      this.toolStripDropDownButton_Table.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.toolStripDropDownButton_Table_DropDownItemClicked);
      // 
      // tsmi_TableExport
      // 
      this.tsmi_TableExport.Name = "tsmi_TableExport";
      this.tsmi_TableExport.Size = new Size(367, 26);
      this.tsmi_TableExport.Text = "このフォルダのスナップショットを保存...    Ctrl + E";
      // 
      // tsmi_TableImport
      // 
      this.tsmi_TableImport.Name = "tsmi_TableImport";
      this.tsmi_TableImport.Size = new Size(367, 26);
      this.tsmi_TableImport.Text = "このフォルダをスナップショットから復元...    Ctrl + I";
      // 
      // toolStripTextBox_Address
      // 
      this.toolStripTextBox_Address.BorderStyle = BorderStyle.FixedSingle;
      this.toolStripTextBox_Address.Name = "toolStripTextBox_Address";
      this.toolStripTextBox_Address.Size = new Size(684, 41);
      this.toolStripTextBox_Address.KeyPress += new KeyPressEventHandler(this.toolStripTextBoxAddress_KeyPress);
      // 
      // toolStripButton_Go
      // 
      this.toolStripButton_Go.AutoSize = false;
      this.toolStripButton_Go.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton_Go.Image = (Image)resources.GetObject("toolStripButton_Go.Image");
      this.toolStripButton_Go.ImageTransparentColor = Color.Magenta;
      this.toolStripButton_Go.Name = "toolStripButton_Go";
      this.toolStripButton_Go.Size = new Size(24, 24);
      this.toolStripButton_Go.ToolTipText = "リフレッシュ    F5";
      this.toolStripButton_Go.Click += new EventHandler(this.toolStripButton_Go_Click);
      // 
      // statusStrip1
      // 
      this.statusStrip1.ImageScalingSize = new Size(20, 20);
      this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel_ItemPath, this.toolStripStatusLabel1, this.toolStripStatusLabel_Edited, this.toolStripStatusLabel_Counter });
      this.statusStrip1.Location = new Point(0, 651);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Padding = new Padding(1, 0, 16, 0);
      this.statusStrip1.Size = new Size(977, 29);
      this.statusStrip1.TabIndex = 13;
      // 
      // toolStripStatusLabel_ItemPath
      // 
      this.toolStripStatusLabel_ItemPath.Name = "toolStripStatusLabel_ItemPath";
      this.toolStripStatusLabel_ItemPath.Size = new Size(74, 24);
      this.toolStripStatusLabel_ItemPath.Text = "ver 0.9.3.0";
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new Size(805, 24);
      this.toolStripStatusLabel1.Spring = true;
      // 
      // toolStripStatusLabel_Edited
      // 
      this.toolStripStatusLabel_Edited.BorderSides = ToolStripStatusLabelBorderSides.Left;
      this.toolStripStatusLabel_Edited.Name = "toolStripStatusLabel_Edited";
      this.toolStripStatusLabel_Edited.Overflow = ToolStripItemOverflow.Never;
      this.toolStripStatusLabel_Edited.Size = new Size(50, 24);
      this.toolStripStatusLabel_Edited.Text = "編集 :";
      // 
      // toolStripStatusLabel_Counter
      // 
      this.toolStripStatusLabel_Counter.Name = "toolStripStatusLabel_Counter";
      this.toolStripStatusLabel_Counter.Size = new Size(31, 24);
      this.toolStripStatusLabel_Counter.Text = "0/0";
      // 
      // nud_ModifiedMilliSecond
      // 
      this.nud_ModifiedMilliSecond.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.nud_ModifiedMilliSecond.DecimalPlaces = 4;
      this.nud_ModifiedMilliSecond.Enabled = false;
      this.nud_ModifiedMilliSecond.Location = new Point(525, 501);
      this.nud_ModifiedMilliSecond.Margin = new Padding(4);
      this.nud_ModifiedMilliSecond.Maximum = new decimal(new int[] { 9999999, 0, 0, 262144 });
      this.nud_ModifiedMilliSecond.Name = "nud_ModifiedMilliSecond";
      this.nud_ModifiedMilliSecond.Size = new Size(96, 27);
      this.nud_ModifiedMilliSecond.TabIndex = 4;
      this.nud_ModifiedMilliSecond.TextAlign = HorizontalAlignment.Right;
      this.nud_ModifiedMilliSecond.ValueChanged += new EventHandler(this.nud_ValueChanged);
      // 
      // nud_CreatedMilliSecond
      // 
      this.nud_CreatedMilliSecond.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.nud_CreatedMilliSecond.DecimalPlaces = 4;
      this.nud_CreatedMilliSecond.Enabled = false;
      this.nud_CreatedMilliSecond.Location = new Point(525, 544);
      this.nud_CreatedMilliSecond.Margin = new Padding(4);
      this.nud_CreatedMilliSecond.Maximum = new decimal(new int[] { 9999999, 0, 0, 262144 });
      this.nud_CreatedMilliSecond.Name = "nud_CreatedMilliSecond";
      this.nud_CreatedMilliSecond.Size = new Size(96, 27);
      this.nud_CreatedMilliSecond.TabIndex = 6;
      this.nud_CreatedMilliSecond.TextAlign = HorizontalAlignment.Right;
      this.nud_CreatedMilliSecond.ValueChanged += new EventHandler(this.nud_ValueChanged);
      // 
      // AttributesEditorForm
      // 
      this.AutoScaleDimensions = new SizeF(8F, 20F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(977, 680);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.listViewFolder);
      this.Controls.Add(this.nud_CreatedMilliSecond);
      this.Controls.Add(this.nud_ModifiedMilliSecond);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.label_Created);
      this.Controls.Add(this.label_Modified);
      this.Controls.Add(this.dateTimePicker_Created);
      this.Controls.Add(this.dateTimePicker_Modified);
      this.Controls.Add(this.buttonBrowseFolder);
      this.Controls.Add(this.buttonApply);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.checkedListBox_Attributes);
      this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.Icon = (Icon)resources.GetObject("$this.Icon");
      this.KeyPreview = true;
      this.Margin = new Padding(4);
      this.MinimumSize = new Size(555, 351);
      this.Name = "AttributesEditorForm";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Attributes Editor";
      this.FormClosing += new FormClosingEventHandler(this.AttributesEditorForm_FormClosing);
      this.Load += new EventHandler(this.AttributesEditorForm_Load);
      this.KeyDown += new KeyEventHandler(this.AttributesEditorForm_KeyDown);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      ((ISupportInitialize)this.nud_ModifiedMilliSecond).EndInit();
      ((ISupportInitialize)this.nud_CreatedMilliSecond).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
