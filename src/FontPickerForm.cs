/*
 * Lets the user pick an installed font family and a GDI character set, previews the result, and on
 * OK saves it to the application settings and passes it to registered handlers. The constructor
 * fills the family list and then the charset list, and both lists' SelectedIndexChanged handlers
 * call UpdatePreview. UpdatePreview builds selectedFont from baseFont's size, style and unit plus
 * the chosen family and charset. selectedFont is shared by the preview label, the OK handler and
 * the next UpdatePreview call, which disposes the font it replaces. On Load the default font and
 * localized texts are applied.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Pelratix.App.Properties;

public sealed class FontPickerForm : Form
{
    public delegate void FontChangedHandler(object value);

    /// <summary>
    /// Handlers managed by AddFontChanged and RemoveFontChanged, invoked with selectedFont when OK
    /// is clicked.
    /// </summary>
    FontChangedHandler fontChanged;

    /// <summary>
    /// charSets runs parallel to charSetComboBox's items: UpdatePreview looks up the GDI charset by
    /// the combo's selected index.
    /// </summary>
    Font baseFont, selectedFont; List<FontInfo> charSets;

    /// <summary>
    /// baseFont is the saved font and is set before the lists, whose selections build the preview
    /// from it. The charset list comes last, so the preview is built once a family is chosen.
    /// </summary>
    public FontPickerForm()
    {
        // Must run first: it creates the controls and attaches the SelectedIndexChanged handlers,
        // so the selections made below already call UpdatePreview.
        InitializeComponent();

        baseFont = ControlHelper.LoadDefaultFont();

        // Selecting a family here calls UpdatePreview while the charset combo has no selection, so
        // that call returns early at its SelectedIndex == -1 check.
        FillFontList();

        FillCharSetList();
    }

    /// <summary>
    /// Fills charSets and charSetComboBox with the same entries in the same order, and selects the
    /// saved font's charset, or the first entry when it is not listed.
    /// </summary>
    private void FillCharSetList()
    {
        charSets = new List<FontInfo>
        {
            new FontInfo("Western", 0),
            new FontInfo("Default", 1),
            new FontInfo("Symbol", 2),
            new FontInfo("Japanese", 128),
            new FontInfo("Korean", 129),
            new FontInfo("Chinese Simplified", 134),
            new FontInfo("Chinese Traditional", 136),
            new FontInfo("Greek", 161),
            new FontInfo("Turkish", 162),
            new FontInfo("Vietnamese", 163),
            new FontInfo("Hebrew", 177),
            new FontInfo("Arabic", 178),
            new FontInfo("Baltic", 186),
            new FontInfo("Cyrillic", 204),
            new FontInfo("Thai", 222),
            new FontInfo("Central European", 238),
            new FontInfo("OEM", 255)
        };

        int index = 0;

        for(int i = 0; i < charSets.Count; ++i)
        {
            charSetComboBox.Items.Add(charSets[i].Name);

            // Compares with the saved font's charset byte; for example a font saved with charset
            // 134 selects index 5, Chinese Simplified.
            if (charSets[i].GdiID == baseFont.GdiCharSet)

                index = i;
        }

        // Changing the index from -1 fires OnCharSetSelectedIndexChanged, which builds the first
        // preview font.
        charSetComboBox.SelectedIndex = index;
    }

    /// <summary>
    /// Adds a handler without a lock: it combines the handler into the list it read, and
    /// CompareExchange stores the result only if fontChanged still holds that list; otherwise the
    /// loop retries with the newer value.
    /// </summary>
    public void AddFontChanged(FontChangedHandler handler) { FontChangedHandler current = fontChanged; FontChangedHandler previous; do { previous = current; FontChangedHandler newValue = (FontChangedHandler)System.Delegate.Combine(previous, handler); current = System.Threading.Interlocked.CompareExchange(ref fontChanged, newValue, previous); } while(current != previous); }

    /// <summary>
    /// Same retry loop with Delegate.Remove; removing a handler that was never added leaves the
    /// list as it is, and removing the last one sets fontChanged to null.
    /// </summary>
    public void RemoveFontChanged(FontChangedHandler handler) { FontChangedHandler current = fontChanged; FontChangedHandler previous; do { previous = current; FontChangedHandler newValue = (FontChangedHandler)System.Delegate.Remove(previous, handler); current = System.Threading.Interlocked.CompareExchange(ref fontChanged, newValue, previous); } while(current != previous); }

    private void OnFormLoad(object sender, System.EventArgs e)
    {
        ApplyDefaultFont();

        ApplyTexts();
    }

    private void ApplyTexts()
    {
        // A failed lookup stops the remaining assignments, and the catch leaves those controls
        // with their designer texts.
        try
        {
            Text = LocalizedStrings.FindTextByCode(6144);

            fontLabel.Text = LocalizedStrings.FindTextByCode(6145);

            charSetLabel.Text = LocalizedStrings.FindTextByCode(6146);

            previewTextLabel.Text = LocalizedStrings.FindTextByCode(6147);

            // Uses the same code as the form title.
            previewFontLabel.Text = LocalizedStrings.FindTextByCode(6144);

            okButton.Text = LocalizedStrings.FindTextByCode(6148);
        }
        catch { }
    }

    private void ApplyDefaultFont()
    {
        try
        {
            Font defaultFont = ControlHelper.LoadDefaultFont();

            Font currentFont = Font;

            // Font does not overload ==, so this compares references: ChangeFont is skipped only
            // when the form's Font is the very object LoadDefaultFont returned.
            if (defaultFont == currentFont)
                return;

            ControlHelper.ChangeFont(Controls);
        }
        catch { }
    }

    string GetSavedFontName()
    {
        try
        {
            // Any exception while reading the setting or its Name is swallowed and null is
            // returned.
            Font font = Settings.Default.CurFont;

            return font.Name;
        }
        catch { }

        return null;
    }

    private void FillFontList()
    {
        try
        {
            var fonts = new System.Drawing.Text.InstalledFontCollection().Families;

            fontComboBox.Items.Clear();

            for(int i = 0, j = fonts.Length; i < j; ++i)
            {
                string fontName = fonts[i].Name;

                fontComboBox.Items.Add(fontName);
            }

            // FindString matches the first item that begins with the saved name, ignoring case, so
            // a longer family name starting with it can also match; -1 means none did.
            int index = fontComboBox.FindString(GetSavedFontName());

            // With no installed families, setting index 0 throws and the catch leaves the list
            // empty and unselected.
            if (index != -1)

                fontComboBox.SelectedIndex = index;
            else

                fontComboBox.SelectedIndex = 0;
        }
        catch { }
    }

    private void OnFontSelectedIndexChanged(object sender, System.EventArgs e)
    {
        UpdatePreview();
    }

    private void OnOkButtonClick(object sender, System.EventArgs e)
    {
        try
        {
            // The setting keeps the same Font object the preview shows and handlers receive; if
            // any step throws, the later ones, including Close, are skipped and the exception is
            // swallowed.
            Settings.Default.CurFont = selectedFont;

            Settings.Default.Save();

            fontChanged(selectedFont);

            Close();
        }
        catch { }
    }

    private void OnCharSetSelectedIndexChanged(object sender, System.EventArgs e)
    {
        UpdatePreview();
    }

    private void UpdatePreview()
    {
        try
        {
            float size = baseFont.Size;

            int i = charSetComboBox.SelectedIndex;

            if (i == -1)

                return;

            // The Font constructor takes a byte, and every listed ID lies within 0 to 255.
            byte gdiCharSet = (byte)charSets[i].GdiID;

            Font previousFont = selectedFont;

            // The family comes from the combo's text and size, style and unit from baseFont, so
            // only family and charset follow the user's choices.
            selectedFont = new Font(fontComboBox.Text, size, baseFont.Style, baseFont.Unit, gdiCharSet);

            previewFontLabel.Font = selectedFont;

            // The preview no longer uses the font it replaced, so that font is released here.
            if (previousFont != null)

                previousFont.Dispose();
        }
        catch (System.Exception ex)
        {
            // Unlike the other handlers, errors here are shown to the user instead of being
            // swallowed.
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Lays the controls out in a three-column, five-row table and attaches the Load, Click and
    /// both SelectedIndexChanged handlers.
    /// </summary>
    private void InitializeComponent()
    {
        mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        charSetComboBox = new System.Windows.Forms.ComboBox();
        charSetLabel = new System.Windows.Forms.Label();
        fontLabel = new System.Windows.Forms.Label();
        fontComboBox = new System.Windows.Forms.ComboBox();
        previewTextLabel = new System.Windows.Forms.Label();
        previewFontLabel = new System.Windows.Forms.Label();
        okButton = new System.Windows.Forms.Button();
        mainTableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        mainTableLayoutPanel.ColumnCount = 3;
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
        mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        mainTableLayoutPanel.Controls.Add(charSetComboBox, 1, 2);
        mainTableLayoutPanel.Controls.Add(charSetLabel, 0, 2);
        mainTableLayoutPanel.Controls.Add(fontLabel, 0, 0);
        mainTableLayoutPanel.Controls.Add(fontComboBox, 1, 0);
        mainTableLayoutPanel.Controls.Add(previewTextLabel, 0, 4);
        mainTableLayoutPanel.Controls.Add(previewFontLabel, 1, 4);
        mainTableLayoutPanel.Controls.Add(okButton, 2, 2);
        mainTableLayoutPanel.Location = new System.Drawing.Point(16, 16);
        mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
        mainTableLayoutPanel.Name = StringDecoder.GetString(1914265535);
        mainTableLayoutPanel.RowCount = 5;
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13f));
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41f));
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13f));
        mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13f));
        mainTableLayoutPanel.Size = new System.Drawing.Size(433, 169);
        mainTableLayoutPanel.TabIndex = 0;
        charSetComboBox.FormattingEnabled = true;
        charSetComboBox.Location = new System.Drawing.Point(84, 49);
        charSetComboBox.Margin = new System.Windows.Forms.Padding(4);
        charSetComboBox.Name = StringDecoder.GetString(1914241705);
        charSetComboBox.Size = new System.Drawing.Size(225, 24);
        charSetComboBox.TabIndex = 1;
        charSetComboBox.SelectedIndexChanged += new System.EventHandler(OnCharSetSelectedIndexChanged);
        charSetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        charSetLabel.AutoSize = true;
        charSetLabel.Location = new System.Drawing.Point(4, 57);
        charSetLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        charSetLabel.Name = StringDecoder.GetString(1914241627);
        charSetLabel.Size = new System.Drawing.Size(72, 16);
        charSetLabel.TabIndex = 1;
        charSetLabel.Text = StringDecoder.GetString(1914241608);
        fontLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        fontLabel.AutoSize = true;
        fontLabel.Location = new System.Drawing.Point(4, 8);
        fontLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        fontLabel.Name = StringDecoder.GetString(1914241663);
        fontLabel.Size = new System.Drawing.Size(56, 16);
        fontLabel.TabIndex = 1;
        fontLabel.Text = StringDecoder.GetString(1914241644);
        fontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        fontComboBox.FormattingEnabled = true;
        fontComboBox.Location = new System.Drawing.Point(84, 4);
        fontComboBox.Margin = new System.Windows.Forms.Padding(4);
        fontComboBox.Name = StringDecoder.GetString(1914241553);
        fontComboBox.Size = new System.Drawing.Size(225, 24);
        fontComboBox.TabIndex = 2;
        fontComboBox.SelectedIndexChanged += new System.EventHandler(OnFontSelectedIndexChanged);
        previewTextLabel.AutoSize = true;
        previewTextLabel.Location = new System.Drawing.Point(4, 99);
        previewTextLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        previewTextLabel.Name = StringDecoder.GetString(1914241537);
        previewTextLabel.Size = new System.Drawing.Size(56, 16);
        previewTextLabel.TabIndex = 4;
        previewTextLabel.Text = StringDecoder.GetString(1914241590);
        previewFontLabel.AutoSize = true;
        previewFontLabel.Location = new System.Drawing.Point(84, 99);
        previewFontLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        previewFontLabel.Name = StringDecoder.GetString(1914241595);
        previewFontLabel.Size = new System.Drawing.Size(72, 16);
        previewFontLabel.TabIndex = 5;
        previewFontLabel.Text = StringDecoder.GetString(1914241576);
        okButton.Location = new System.Drawing.Point(317, 49);
        okButton.Margin = new System.Windows.Forms.Padding(4);
        okButton.Name = StringDecoder.GetString(1914242015);
        okButton.Size = new System.Drawing.Size(112, 33);
        okButton.TabIndex = 3;
        okButton.Text = StringDecoder.GetString(1914241997);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new System.EventHandler(OnOkButtonClick);
        AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(460, 225);
        Controls.Add(mainTableLayoutPanel);
        Font = new System.Drawing.Font(StringDecoder.GetString(1914265347), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        Margin = new System.Windows.Forms.Padding(4);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringDecoder.GetString(1914242034);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = StringDecoder.GetString(1914241576);
        Load += new System.EventHandler(OnFormLoad);
        mainTableLayoutPanel.ResumeLayout(false);
        mainTableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
    private System.Windows.Forms.Label fontLabel;
    private System.Windows.Forms.ComboBox fontComboBox;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Label previewTextLabel;
    private System.Windows.Forms.Label previewFontLabel;
    private System.Windows.Forms.ComboBox charSetComboBox;
    private System.Windows.Forms.Label charSetLabel;
}
