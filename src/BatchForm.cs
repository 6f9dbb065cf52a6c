/*
 * Dialog that collects the settings for a batch timestamp edit: all rows or only the selected
 * ones, creation or modification time, and a step in milliseconds. The caller passes its current
 * choices to the constructor, and after OK it reads BT_All, BT_Creation and BT_Interval, which
 * read the controls directly. OK and Cancel close the dialog through their DialogResult values,
 * with Enter and Esc mapped to them.
 */
namespace AttributesEditor
{
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>タイムスタンプの一括編集ダイアログ。</summary>
  internal class BatchForm : Form
  {
    #region コンストラクタ

    /// <summary>コンストラクタ。</summary>
    /// <param name="fAll">true なら全項目、false なら選択項目が対象。</param>
    /// <param name="fCreation">true なら作成日時、false なら更新日時が対象。</param>
    /// <param name="iInterval">間隔(ミリ秒)。</param>
    public BatchForm(bool fAll, bool fCreation, int iInterval)
    {
      this.InitializeComponent();

      this.radioButton_All.Checked = fAll;
      this.radioButton_Selected.Checked = !fAll;
      this.radioButton_Created.Checked = fCreation;
      this.radioButton_Modified.Checked = !fCreation;
      // This runs after InitializeComponent, so it replaces the designer's default of 1000. A
      // value outside the 10 to 10000 range set there makes NumericUpDown throw
      // ArgumentOutOfRangeException.
      this.nud_Interval.Value = iInterval;
    }

    #endregion

    #region プロパティ

    /// <summary>全項目が対象かどうか。</summary>
    public bool BT_All { get { return this.radioButton_All.Checked; } }

    /// <summary>作成日時が対象かどうか。</summary>
    public bool BT_Creation { get { return this.radioButton_Created.Checked; } }

    /// <summary>間隔(ミリ秒)。</summary>
    public int BT_Interval { get { return (int)this.nud_Interval.Value; } }

    #endregion

    #region フォーム デザイナ

    private GroupBox groupBox_Target;
    private RadioButton radioButton_All;
    private RadioButton radioButton_Selected;
    private GroupBox groupBox_Date;
    private RadioButton radioButton_Modified;
    private RadioButton radioButton_Created;
    private Label label_Interval;
    private NumericUpDown nud_Interval;
    private Button buttonOK;
    private Button buttonCancel;

    /// <summary>デザイナ サポートに必要なメソッドです。</summary>
    private void InitializeComponent()
    {
      this.groupBox_Target = new GroupBox();
      this.radioButton_All = new RadioButton();
      this.radioButton_Selected = new RadioButton();
      this.groupBox_Date = new GroupBox();
      this.radioButton_Modified = new RadioButton();
      this.radioButton_Created = new RadioButton();
      this.label_Interval = new Label();
      this.nud_Interval = new NumericUpDown();
      this.buttonOK = new Button();
      this.buttonCancel = new Button();
      this.groupBox_Target.SuspendLayout();
      this.groupBox_Date.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.nud_Interval).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox_Target
      // 
      this.groupBox_Target.Controls.Add(this.radioButton_All);
      this.groupBox_Target.Controls.Add(this.radioButton_Selected);
      this.groupBox_Target.Location = new Point(12, 12);
      this.groupBox_Target.Name = "groupBox_Target";
      this.groupBox_Target.Size = new Size(160, 80);
      this.groupBox_Target.TabIndex = 0;
      this.groupBox_Target.TabStop = false;
      this.groupBox_Target.Text = "Items";
      // 
      // radioButton_All
      // 
      this.radioButton_All.AutoSize = true;
      this.radioButton_All.Location = new Point(12, 22);
      this.radioButton_All.Name = "radioButton_All";
      this.radioButton_All.TabIndex = 0;
      this.radioButton_All.Text = "All";
      // 
      // radioButton_Selected
      // 
      this.radioButton_Selected.AutoSize = true;
      this.radioButton_Selected.Location = new Point(12, 48);
      this.radioButton_Selected.Name = "radioButton_Selected";
      this.radioButton_Selected.TabIndex = 1;
      this.radioButton_Selected.Text = "Selected";
      // 
      // groupBox_Date
      // 
      this.groupBox_Date.Controls.Add(this.radioButton_Modified);
      this.groupBox_Date.Controls.Add(this.radioButton_Created);
      this.groupBox_Date.Location = new Point(184, 12);
      this.groupBox_Date.Name = "groupBox_Date";
      this.groupBox_Date.Size = new Size(160, 80);
      this.groupBox_Date.TabIndex = 1;
      this.groupBox_Date.TabStop = false;
      this.groupBox_Date.Text = "Timestamp";
      // 
      // radioButton_Modified
      // 
      this.radioButton_Modified.AutoSize = true;
      this.radioButton_Modified.Location = new Point(12, 22);
      this.radioButton_Modified.Name = "radioButton_Modified";
      this.radioButton_Modified.TabIndex = 0;
      this.radioButton_Modified.Text = "Modified";
      // 
      // radioButton_Created
      // 
      this.radioButton_Created.AutoSize = true;
      this.radioButton_Created.Location = new Point(12, 48);
      this.radioButton_Created.Name = "radioButton_Created";
      this.radioButton_Created.TabIndex = 1;
      this.radioButton_Created.Text = "Created";
      // 
      // label_Interval
      // 
      this.label_Interval.AutoSize = true;
      this.label_Interval.Location = new Point(12, 108);
      this.label_Interval.Name = "label_Interval";
      this.label_Interval.TabIndex = 2;
      this.label_Interval.Text = "Interval (ms)";
      // 
      // nud_Interval
      // 
      this.nud_Interval.Location = new Point(184, 104);
      this.nud_Interval.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
      this.nud_Interval.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
      this.nud_Interval.Name = "nud_Interval";
      this.nud_Interval.Size = new Size(130, 27);
      this.nud_Interval.TabIndex = 3;
      this.nud_Interval.TextAlign = HorizontalAlignment.Right;
      this.nud_Interval.Value = new decimal(new int[] { 1000, 0, 0, 0 });
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = DialogResult.OK;
      this.buttonOK.Location = new Point(168, 148);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new Size(85, 32);
      this.buttonOK.TabIndex = 4;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.Location = new Point(259, 148);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new Size(85, 32);
      this.buttonCancel.TabIndex = 5;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // BatchForm
      // 
      this.AcceptButton = this.buttonOK;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new Size(356, 192);
      this.Controls.Add(this.groupBox_Target);
      this.Controls.Add(this.groupBox_Date);
      this.Controls.Add(this.label_Interval);
      this.Controls.Add(this.nud_Interval);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonCancel);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BatchForm";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Batch timestamps";
      this.groupBox_Target.ResumeLayout(false);
      this.groupBox_Target.PerformLayout();
      this.groupBox_Date.ResumeLayout(false);
      this.groupBox_Date.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.nud_Interval).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
