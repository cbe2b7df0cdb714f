/*
 * A user control that shows one bold caption label docked across its top. SetCaption passes text
 * through LocalizedStrings, and the designer code takes the font, names and default text from
 * StringDecoder ids.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class BannerControl : UserControl
{
    private IContainer components;
    private Label captionLabel;

    public BannerControl()
    {
        InitializeComponent();
    }

    public string GetCaption()
    {
        return string.Empty;
    }

    public void SetCaption(string caption)
    {
        LocalizedStrings.SetLabelText(captionLabel, caption);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.captionLabel = new Label();
        this.SuspendLayout();
        // 
        // captionLabel
        // 
        this.captionLabel.BackColor = Color.Silver;
        this.captionLabel.Dock = DockStyle.Top;
        this.captionLabel.Font = new Font(StringDecoder.GetString(1914265347), 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.captionLabel.Location = new Point(0, 0);
        this.captionLabel.Name = StringDecoder.GetString(1914265398);
        this.captionLabel.Size = new Size(263, 21);
        this.captionLabel.TabIndex = 0;
        this.captionLabel.Text = StringDecoder.GetString(1914264774);
        this.captionLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // BannerControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.captionLabel);
        this.DoubleBuffered = true;
        this.Name = StringDecoder.GetString(1914264779);
        this.Size = new Size(263, 236);
        this.ResumeLayout(false);
    }
}
