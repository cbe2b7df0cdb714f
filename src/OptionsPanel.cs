/*
 * Shows a titled, scrolling grid of up to 25 check boxes and one number field that edit a
 * project's menu settings, and hides each control whose option the project's availability object
 * does not offer. On Load the control first sets visibility and localized captions, then copies
 * values from the current menu settings into the controls. It then registers LoadUserData as the
 * settings' refresh handler, so later refreshes reload the shown values. When focus leaves the
 * panel, Validated writes the control values back into the same settings object. Both methods that
 * touch the controls move onto the control's thread first and set nothing until a handle exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelratix.Windows.Forms;

public sealed class OptionsPanel : UserControl {

	private Project project;
	/// <summary>
	/// Captured once in the constructor and never reassigned, so it fixes for the panel's lifetime
	/// which controls show and which values are loaded and saved.
	/// </summary>
	private ProjectOptions availability;
	/// <summary>
	/// Null until LoadUserData first runs, and SaveUserData treats null as nothing to save. Each
	/// refresh replaces it, so saves always go to the most recently fetched settings object.
	/// </summary>
	private MenuSettingsData menuSettings;
	private IContainer components;
	private TableLayoutPanel tlpMain;
	private Label lblTitle;
	private Label lblSection1;
	private Label lblSection2;
	private Label lblSection3;
	private Label lblSection4;
	private Label lblValue;
	private CheckBox chkOption02;
	private CheckBox chkOption03;
	private CheckBox chkOption04;
	private CheckBox chkOption05;
	private CheckBox chkOption08;
	private CheckBox chkOption07;
	private CheckBox chkOption06;
	private CheckBox chkOption09;
	private CheckBox chkOption10;
	private CheckBox chkOption11;
	private CheckBox chkOption12;
	private CheckBox chkOption13;
	private CheckBox chkOption15;
	private CheckBox chkOption16;
	private CheckBox chkOption17;
	private CheckBox chkOption18;
	private CheckBox chkOption19;
	private CheckBox chkOption21;
	private CheckBox chkOption22;
	private ExNumericUpDown nudValue;
	private CheckBox chkOption01;
	private CheckBox chkOption14;
	private CheckBox chkOption23;
	private CheckBox chkOption24;
	private CheckBox chkOption20;
	private CheckBox chkOption25;

	/// <summary>
	/// Availability is read before InitializeComponent runs. Options added or removed later do not
	/// change which controls show until a new panel is built.
	/// </summary>
	internal OptionsPanel(ref Project project) {
		this.project = project;
		availability = project.GetSettings().GetOptionAvailability();
		InitializeComponent();
	}

	/// <summary>
	/// The order matters: captions and visibility are set before values are copied in. The refresh
	/// handler is registered last, so a refresh cannot run LoadUserData before this first load has.
	/// </summary>
	private void OptionsPanel_Load(object sender, EventArgs e) {
		InitialiseUserData();
		LoadUserData();
		project.GetSettings().RegisterRefreshHandler(new MethodInvoker(LoadUserData));
	}

	/// <summary>
	/// Edits are committed only when the panel as a whole loses focus after validating, not on each
	/// check box click.
	/// </summary>
	private void OptionsPanel_Validated(object sender, EventArgs e) {
		SaveUserData();
	}

	private void InitialiseUserData() {
		// Off the UI thread, the same method runs again through Invoke and the outer call returns
		// only after that run finishes.
		if(InvokeRequired) {
			var methodInvoker = new MethodInvoker(InitialiseUserData);
			Invoke(methodInvoker);
		} else {
			// Without a handle nothing is changed, so captions and visibility keep the values set
			// in InitializeComponent.
			if(!IsHandleCreated) {
				return;
			}
			// Suspending layout on both the grid and the control batches the many Visible changes
			// into one layout pass at the end.
			tlpMain.SuspendLayout();
			SuspendLayout();

			lblTitle.Text = LocalizedStrings.FindTextByCode(1283);

			// Each entry below follows the same pattern: visibility comes from availability, and
			// the localized caption is looked up only when the control will be shown.
			bool hasValue = availability.HasValue();
			nudValue.Visible = hasValue;
			lblValue.Visible = hasValue;
			if(availability.HasValue())
				lblValue.Text = LocalizedStrings.FindTextByCode(2304);

			chkOption01.Visible = availability.HasOption01();
			if(availability.HasOption01())
				chkOption01.Text = LocalizedStrings.FindTextByCode(2328);

			lblSection1.Visible = availability.HasSection1();
			if(availability.HasSection1())
				lblSection1.Text = LocalizedStrings.FindTextByCode(2305);

			chkOption02.Visible = availability.HasOption02();
			if(availability.HasOption02())
				chkOption02.Text = LocalizedStrings.FindTextByCode(2306);

			chkOption03.Visible = availability.HasOption03();
			if(availability.HasOption03())
				chkOption03.Text = LocalizedStrings.FindTextByCode(2307);

			chkOption04.Visible = availability.HasOption04();
			if(availability.HasOption04())
				chkOption04.Text = LocalizedStrings.FindTextByCode(2308);

			chkOption05.Visible = availability.HasOption05();
			if(availability.HasOption05())
				chkOption05.Text = LocalizedStrings.FindTextByCode(2309);

			chkOption06.Visible = availability.HasOption06();
			if(availability.HasOption06())
				chkOption06.Text = LocalizedStrings.FindTextByCode(2310);

			chkOption07.Visible = availability.HasOption07();
			if(availability.HasOption07())
				chkOption07.Text = LocalizedStrings.FindTextByCode(2311);

			chkOption08.Visible = availability.HasOption08();
			if(availability.HasOption08())
				chkOption08.Text = LocalizedStrings.FindTextByCode(2312);

			lblSection2.Visible = availability.HasSection2();
			if(availability.HasSection2())
				lblSection2.Text = LocalizedStrings.FindTextByCode(2313);

			chkOption09.Visible = availability.HasOption09();
			if(availability.HasOption09())
				chkOption09.Text = LocalizedStrings.FindTextByCode(2314);

			chkOption10.Visible = availability.HasOption10();
			if(availability.HasOption10())
				chkOption10.Text = LocalizedStrings.FindTextByCode(2315);

			lblSection3.Visible = availability.HasSection3();
			if(availability.HasSection3())
				lblSection3.Text = LocalizedStrings.FindTextByCode(2316);

			chkOption11.Visible = availability.HasOption11();
			if(availability.HasOption11())
				chkOption11.Text = LocalizedStrings.FindTextByCode(2317);

			chkOption12.Visible = availability.HasOption12();
			if(availability.HasOption12())
				chkOption12.Text = LocalizedStrings.FindTextByCode(2318);

			chkOption13.Visible = availability.HasOption13();
			if(availability.HasOption13())
				chkOption13.Text = LocalizedStrings.FindTextByCode(2319);

			lblSection4.Visible = availability.HasSection4();
			if(availability.HasSection4())
				lblSection4.Text = LocalizedStrings.FindTextByCode(2320);

			// These two stay hidden whatever availability says. LoadUserData and SaveUserData
			// still read and write them when their options are offered, so their stored values
			// pass through unchanged.
			chkOption14.Visible = false;
			chkOption19.Visible = false;

			chkOption15.Visible = availability.HasOption15();
			if(availability.HasOption15())
				chkOption15.Text = LocalizedStrings.FindTextByCode(2321);

			chkOption16.Visible = availability.HasOption16();
			if(availability.HasOption16())
				chkOption16.Text = LocalizedStrings.FindTextByCode(2322);

			chkOption17.Visible = availability.HasOption17();
			if(availability.HasOption17())
				chkOption17.Text = LocalizedStrings.FindTextByCode(2323);

			chkOption18.Visible = availability.HasOption18();
			if(availability.HasOption18())
				chkOption18.Text = LocalizedStrings.FindTextByCode(2324);

			chkOption20.Visible = availability.HasOption20();
			if(availability.HasOption20())
				chkOption20.Text = LocalizedStrings.FindTextByCode(2333);

			chkOption21.Visible = availability.HasOption21();
			if(availability.HasOption21())
				chkOption21.Text = LocalizedStrings.FindTextByCode(2326);

			chkOption22.Visible = availability.HasOption22();
			if(availability.HasOption22())
				chkOption22.Text = LocalizedStrings.FindTextByCode(2327);

			chkOption23.Visible = availability.HasOption23();
			if(availability.HasOption23())
				chkOption23.Text = LocalizedStrings.FindTextByCode(2330);

			chkOption24.Visible = availability.HasOption24();
			if(availability.HasOption24())
				chkOption24.Text = LocalizedStrings.FindTextByCode(2331);

			chkOption25.Visible = availability.HasOption25();
			if(availability.HasOption25())
				chkOption25.Text = LocalizedStrings.FindTextByCode(2332);

			// ResumeLayout(false) skips the pending layout, and PerformLayout then runs it
			// explicitly. The grid goes first so the auto-sized outer control measures the grid's
			// final size.
			tlpMain.ResumeLayout(false);
			tlpMain.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}

	private void LoadUserData() {
		if(InvokeRequired) {
			var methodInvoker = new MethodInvoker(LoadUserData);
			Invoke(methodInvoker);
		} else {
			// The settings object is fetched on the UI thread only, so a save there never sees it
			// swapped half-way.
			menuSettings = project.GetSettings().GetMenuSettings();
			// The settings reference is refreshed even without a handle, so a later save still
			// targets the newest object. Only copying into the controls is skipped.
			if(!IsHandleCreated) {
				return;
			}
			// Values are copied only for offered options; controls for other options keep whatever
			// they held before.
			if(availability.HasValue())
				nudValue.Value = menuSettings.GetValue();
			if(availability.HasOption01())
				chkOption01.Checked = menuSettings.GetOption01();
			if(availability.HasOption02())
				chkOption02.Checked = menuSettings.GetOption02();
			if(availability.HasOption03())
				chkOption03.Checked = menuSettings.GetOption03();
			if(availability.HasOption04())
				chkOption04.Checked = menuSettings.GetOption04();
			if(availability.HasOption05())
				chkOption05.Checked = menuSettings.GetOption05();
			if(availability.HasOption06())
				chkOption06.Checked = menuSettings.GetOption06();
			if(availability.HasOption07())
				chkOption07.Checked = menuSettings.GetOption07();
			if(availability.HasOption08())
				chkOption08.Checked = menuSettings.GetOption08();
			if(availability.HasOption09())
				chkOption09.Checked = menuSettings.GetOption09();
			if(availability.HasOption10())
				chkOption10.Checked = menuSettings.GetOption10();
			if(availability.HasOption11())
				chkOption11.Checked = menuSettings.GetOption11();
			if(availability.HasOption12())
				chkOption12.Checked = menuSettings.GetOption12();
			if(availability.HasOption13())
				chkOption13.Checked = menuSettings.GetOption13();
			if(availability.HasOption14())
				chkOption14.Checked = menuSettings.GetOption14();
			if(availability.HasOption15())
				chkOption15.Checked = menuSettings.GetOption15();
			if(availability.HasOption16())
				chkOption16.Checked = menuSettings.GetOption16();
			if(availability.HasOption17())
				chkOption17.Checked = menuSettings.GetOption17();
			if(availability.HasOption18())
				chkOption18.Checked = menuSettings.GetOption18();
			if(availability.HasOption19())
				chkOption19.Checked = menuSettings.GetOption19();
			if(availability.HasOption20())
				chkOption20.Checked = menuSettings.GetOption20();
			if(availability.HasOption21())
				chkOption21.Checked = menuSettings.GetOption21();
			if(availability.HasOption22())
				chkOption22.Checked = menuSettings.GetOption22();
			if(availability.HasOption23())
				chkOption23.Checked = menuSettings.GetOption23();
			if(availability.HasOption24())
				chkOption24.Checked = menuSettings.GetOption24();
			if(availability.HasOption25())
				chkOption25.Checked = menuSettings.GetOption25();
		}
	}

	private void SaveUserData() {
		// If Validated fires before the first LoadUserData, there is no settings object and
		// nothing is written.
		if(menuSettings == null) {
			return;
		}
		// The explicit decimal-to-int cast drops any fraction toward zero, so 12.7 would be stored
		// as 12.
		if(availability.HasValue())
			menuSettings.SetValue((int)nudValue.Value);
		if(availability.HasOption01())
			menuSettings.SetOption01(chkOption01.Checked);
		if(availability.HasOption02())
			menuSettings.SetOption02(chkOption02.Checked);
		if(availability.HasOption03())
			menuSettings.SetOption03(chkOption03.Checked);
		if(availability.HasOption04())
			menuSettings.SetOption04(chkOption04.Checked);
		if(availability.HasOption05())
			menuSettings.SetOption05(chkOption05.Checked);
		if(availability.HasOption06())
			menuSettings.SetOption06(chkOption06.Checked);
		if(availability.HasOption07())
			menuSettings.SetOption07(chkOption07.Checked);
		if(availability.HasOption08())
			menuSettings.SetOption08(chkOption08.Checked);
		if(availability.HasOption09())
			menuSettings.SetOption09(chkOption09.Checked);
		if(availability.HasOption10())
			menuSettings.SetOption10(chkOption10.Checked);
		if(availability.HasOption11())
			menuSettings.SetOption11(chkOption11.Checked);
		if(availability.HasOption12())
			menuSettings.SetOption12(chkOption12.Checked);
		if(availability.HasOption13())
			menuSettings.SetOption13(chkOption13.Checked);
		if(availability.HasOption14())
			menuSettings.SetOption14(chkOption14.Checked);
		if(availability.HasOption15())
			menuSettings.SetOption15(chkOption15.Checked);
		if(availability.HasOption16())
			menuSettings.SetOption16(chkOption16.Checked);
		if(availability.HasOption17())
			menuSettings.SetOption17(chkOption17.Checked);
		if(availability.HasOption18())
			menuSettings.SetOption18(chkOption18.Checked);
		if(availability.HasOption19())
			menuSettings.SetOption19(chkOption19.Checked);
		if(availability.HasOption20())
			menuSettings.SetOption20(chkOption20.Checked);
		if(availability.HasOption21())
			menuSettings.SetOption21(chkOption21.Checked);
		if(availability.HasOption22())
			menuSettings.SetOption22(chkOption22.Checked);
		if(availability.HasOption23())
			menuSettings.SetOption23(chkOption23.Checked);
		if(availability.HasOption24())
			menuSettings.SetOption24(chkOption24.Checked);
		if(availability.HasOption25())
			menuSettings.SetOption25(chkOption25.Checked);
	}

	/// <summary>
	/// Clicking empty grid space selects the grid and takes focus from the inputs, which can
	/// trigger validation and saving. The Load wiring also routes the control's own Click here, but
	/// that sender is not a TableLayoutPanel, so nothing happens for it.
	/// </summary>
	private void Panel_Click(object sender, EventArgs e) {
		TableLayoutPanel panel = sender as TableLayoutPanel;
		if(panel != null) {
			panel.Select();
		}
	}

	/// <summary>
	/// Releases the designer component container when one exists, then lets the base class dispose
	/// the child controls.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if(disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds a four-column grid whose outer columns share the spare width 50/50, which centres
	/// columns 1 and 2. Check boxes sit in column 1, anchored right with the box on the right, and
	/// the number field sits beside its label in column 2. Section headings span both middle
	/// columns, and each heading row is preceded by a fixed 20-pixel spacer row; for example, the
	/// spacer at row 3 sits above lblSection1 at row 4. tlpMain is added before lblTitle, so the
	/// title docks to the top first and the grid fills the remaining area.
	/// </summary>
	private void InitializeComponent() {
		tlpMain = new TableLayoutPanel();
		lblSection1 = new Label();
		lblSection2 = new Label();
		lblSection3 = new Label();
		lblSection4 = new Label();
		lblValue = new Label();
		chkOption02 = new CheckBox();
		chkOption03 = new CheckBox();
		chkOption04 = new CheckBox();
		chkOption05 = new CheckBox();
		chkOption07 = new CheckBox();
		chkOption09 = new CheckBox();
		chkOption10 = new CheckBox();
		chkOption11 = new CheckBox();
		chkOption12 = new CheckBox();
		chkOption13 = new CheckBox();
		chkOption15 = new CheckBox();
		chkOption16 = new CheckBox();
		chkOption17 = new CheckBox();
		chkOption18 = new CheckBox();
		chkOption19 = new CheckBox();
		chkOption21 = new CheckBox();
		chkOption22 = new CheckBox();
		nudValue = new ExNumericUpDown();
		chkOption08 = new CheckBox();
		chkOption06 = new CheckBox();
		chkOption01 = new CheckBox();
		chkOption14 = new CheckBox();
		chkOption23 = new CheckBox();
		chkOption24 = new CheckBox();
		chkOption20 = new CheckBox();
		lblTitle = new Label();
		chkOption25 = new CheckBox();
		tlpMain.SuspendLayout();
		((ISupportInitialize)nudValue).BeginInit();
		SuspendLayout();
		// 
		// tlpMain
		// 
		tlpMain.AutoScroll = true;
		tlpMain.AutoSize = true;
		tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tlpMain.ColumnCount = 4;
		tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		tlpMain.ColumnStyles.Add(new ColumnStyle());
		tlpMain.ColumnStyles.Add(new ColumnStyle());
		tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		tlpMain.Controls.Add(lblSection1, 1, 4);
		tlpMain.Controls.Add(lblSection2, 1, 13);
		tlpMain.Controls.Add(lblSection3, 1, 17);
		tlpMain.Controls.Add(lblSection4, 1, 22);
		tlpMain.Controls.Add(lblValue, 1, 1);
		tlpMain.Controls.Add(chkOption02, 1, 5);
		tlpMain.Controls.Add(chkOption03, 1, 6);
		tlpMain.Controls.Add(chkOption04, 1, 7);
		tlpMain.Controls.Add(chkOption05, 1, 8);
		tlpMain.Controls.Add(chkOption07, 1, 10);
		tlpMain.Controls.Add(chkOption09, 1, 14);
		tlpMain.Controls.Add(chkOption10, 1, 15);
		tlpMain.Controls.Add(chkOption11, 1, 18);
		tlpMain.Controls.Add(chkOption12, 1, 19);
		tlpMain.Controls.Add(chkOption13, 1, 20);
		tlpMain.Controls.Add(chkOption15, 1, 24);
		tlpMain.Controls.Add(chkOption16, 1, 25);
		tlpMain.Controls.Add(chkOption17, 1, 26);
		tlpMain.Controls.Add(chkOption18, 1, 27);
		tlpMain.Controls.Add(chkOption19, 1, 28);
		tlpMain.Controls.Add(chkOption21, 1, 30);
		tlpMain.Controls.Add(chkOption22, 1, 31);
		tlpMain.Controls.Add(nudValue, 2, 1);
		tlpMain.Controls.Add(chkOption08, 1, 11);
		tlpMain.Controls.Add(chkOption06, 1, 9);
		tlpMain.Controls.Add(chkOption01, 1, 2);
		tlpMain.Controls.Add(chkOption14, 1, 23);
		tlpMain.Controls.Add(chkOption23, 1, 32);
		tlpMain.Controls.Add(chkOption24, 1, 33);
		tlpMain.Controls.Add(chkOption25, 1, 34);
		tlpMain.Controls.Add(chkOption20, 1, 29);
		tlpMain.Dock = DockStyle.Fill;
		tlpMain.Location = new Point(0, 21);
		tlpMain.Name = StringDecoder.GetString(1914265535);
		tlpMain.RowCount = 36;
		tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle());
		tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlpMain.Size = new Size(213, 773);
		tlpMain.TabIndex = 0;
		tlpMain.Click += new EventHandler(Panel_Click);
		// 
		// lblSection1
		// 
		lblSection1.AutoSize = true;
		lblSection1.BackColor = Color.Silver;
		tlpMain.SetColumnSpan(lblSection1, 2);
		lblSection1.Dock = DockStyle.Fill;
		lblSection1.Font = new Font(StringDecoder.GetString(1914265347), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		lblSection1.Location = new Point(3, 89);
		lblSection1.Name = StringDecoder.GetString(1914272524);
		lblSection1.Size = new Size(207, 19);
		lblSection1.TabIndex = 25;
		lblSection1.Text = StringDecoder.GetString(1914272550);
		lblSection1.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// lblSection2
		// 
		lblSection2.AutoSize = true;
		lblSection2.BackColor = Color.Silver;
		tlpMain.SetColumnSpan(lblSection2, 2);
		lblSection2.Dock = DockStyle.Fill;
		lblSection2.Font = new Font(StringDecoder.GetString(1914265347), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		lblSection2.Location = new Point(3, 282);
		lblSection2.Name = StringDecoder.GetString(1914272555);
		lblSection2.Size = new Size(207, 19);
		lblSection2.TabIndex = 26;
		lblSection2.Text = StringDecoder.GetString(1914271942);
		lblSection2.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// lblSection3
		// 
		lblSection3.AutoSize = true;
		lblSection3.BackColor = Color.Silver;
		tlpMain.SetColumnSpan(lblSection3, 2);
		lblSection3.Dock = DockStyle.Fill;
		lblSection3.Font = new Font(StringDecoder.GetString(1914265347), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		lblSection3.Location = new Point(3, 365);
		lblSection3.Name = StringDecoder.GetString(1914271945);
		lblSection3.Size = new Size(207, 19);
		lblSection3.TabIndex = 27;
		lblSection3.Text = StringDecoder.GetString(1914271975);
		lblSection3.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// lblSection4
		// 
		lblSection4.AutoSize = true;
		lblSection4.BackColor = Color.Silver;
		tlpMain.SetColumnSpan(lblSection4, 2);
		lblSection4.Dock = DockStyle.Fill;
		lblSection4.Font = new Font(StringDecoder.GetString(1914265347), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		lblSection4.Location = new Point(3, 470);
		lblSection4.Name = StringDecoder.GetString(1914271894);
		lblSection4.Size = new Size(207, 19);
		lblSection4.TabIndex = 28;
		lblSection4.Text = StringDecoder.GetString(1914271886);
		lblSection4.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// lblValue
		// 
		lblValue.Anchor = AnchorStyles.Right;
		lblValue.AutoSize = true;
		lblValue.Location = new Point(3, 27);
		lblValue.Name = StringDecoder.GetString(1914271921);
		lblValue.Size = new Size(101, 12);
		lblValue.TabIndex = 29;
		lblValue.Text = StringDecoder.GetString(1914271919);
		// 
		// chkOption02
		// 
		chkOption02.Anchor = AnchorStyles.Right;
		chkOption02.AutoSize = true;
		chkOption02.CheckAlign = ContentAlignment.MiddleRight;
		chkOption02.Location = new Point(32, 111);
		chkOption02.Name = StringDecoder.GetString(1914271808);
		chkOption02.Size = new Size(72, 16);
		chkOption02.TabIndex = 2;
		chkOption02.Text = StringDecoder.GetString(1914271859);
		chkOption02.UseVisualStyleBackColor = true;
		// 
		// chkOption03
		// 
		chkOption03.Anchor = AnchorStyles.Right;
		chkOption03.AutoSize = true;
		chkOption03.CheckAlign = ContentAlignment.MiddleRight;
		chkOption03.Location = new Point(56, 133);
		chkOption03.Name = StringDecoder.GetString(1914271842);
		chkOption03.Size = new Size(48, 16);
		chkOption03.TabIndex = 3;
		chkOption03.Text = StringDecoder.GetString(1914271760);
		chkOption03.UseVisualStyleBackColor = true;
		// 
		// chkOption04
		// 
		chkOption04.Anchor = AnchorStyles.Right;
		chkOption04.AutoSize = true;
		chkOption04.CheckAlign = ContentAlignment.MiddleRight;
		chkOption04.Location = new Point(32, 155);
		chkOption04.Name = StringDecoder.GetString(1914271771);
		chkOption04.Size = new Size(72, 16);
		chkOption04.TabIndex = 4;
		chkOption04.Text = StringDecoder.GetString(1914271799);
		chkOption04.UseVisualStyleBackColor = true;
		// 
		// chkOption05
		// 
		chkOption05.Anchor = AnchorStyles.Right;
		chkOption05.AutoSize = true;
		chkOption05.CheckAlign = ContentAlignment.MiddleRight;
		chkOption05.Location = new Point(32, 177);
		chkOption05.Name = StringDecoder.GetString(1914271782);
		chkOption05.Size = new Size(72, 16);
		chkOption05.TabIndex = 5;
		chkOption05.Text = StringDecoder.GetString(1914272211);
		chkOption05.UseVisualStyleBackColor = true;
		// 
		// chkOption07
		// 
		chkOption07.Anchor = AnchorStyles.Right;
		chkOption07.AutoSize = true;
		chkOption07.CheckAlign = ContentAlignment.MiddleRight;
		chkOption07.Location = new Point(32, 221);
		chkOption07.Name = StringDecoder.GetString(1914272194);
		chkOption07.Size = new Size(72, 16);
		chkOption07.TabIndex = 7;
		chkOption07.Text = StringDecoder.GetString(1914272248);
		chkOption07.UseVisualStyleBackColor = true;
		// 
		// chkOption09
		// 
		chkOption09.Anchor = AnchorStyles.Right;
		chkOption09.AutoSize = true;
		chkOption09.CheckAlign = ContentAlignment.MiddleRight;
		chkOption09.Location = new Point(26, 304);
		chkOption09.Name = StringDecoder.GetString(1914272239);
		chkOption09.Size = new Size(78, 16);
		chkOption09.TabIndex = 9;
		chkOption09.Text = StringDecoder.GetString(1914272154);
		chkOption09.UseVisualStyleBackColor = true;
		// 
		// chkOption10
		// 
		chkOption10.Anchor = AnchorStyles.Right;
		chkOption10.AutoSize = true;
		chkOption10.CheckAlign = ContentAlignment.MiddleRight;
		chkOption10.Location = new Point(32, 326);
		chkOption10.Name = StringDecoder.GetString(1914272139);
		chkOption10.Size = new Size(72, 16);
		chkOption10.TabIndex = 10;
		chkOption10.Text = StringDecoder.GetString(1914272165);
		chkOption10.UseVisualStyleBackColor = true;
		// 
		// chkOption11
		// 
		chkOption11.Anchor = AnchorStyles.Right;
		chkOption11.AutoSize = true;
		chkOption11.CheckAlign = ContentAlignment.MiddleRight;
		chkOption11.Location = new Point(56, 387);
		chkOption11.Name = StringDecoder.GetString(1914272084);
		chkOption11.Size = new Size(48, 16);
		chkOption11.TabIndex = 11;
		chkOption11.Text = StringDecoder.GetString(1914272068);
		chkOption11.UseVisualStyleBackColor = true;
		// 
		// chkOption12
		// 
		chkOption12.Anchor = AnchorStyles.Right;
		chkOption12.AutoSize = true;
		chkOption12.CheckAlign = ContentAlignment.MiddleRight;
		chkOption12.Location = new Point(44, 409);
		chkOption12.Name = StringDecoder.GetString(1914272079);
		chkOption12.Size = new Size(60, 16);
		chkOption12.TabIndex = 12;
		chkOption12.Text = StringDecoder.GetString(1914272121);
		chkOption12.UseVisualStyleBackColor = true;
		// 
		// chkOption13
		// 
		chkOption13.Anchor = AnchorStyles.Right;
		chkOption13.AutoSize = true;
		chkOption13.CheckAlign = ContentAlignment.MiddleRight;
		chkOption13.Location = new Point(56, 431);
		chkOption13.Name = StringDecoder.GetString(1914272110);
		chkOption13.Size = new Size(48, 16);
		chkOption13.TabIndex = 13;
		chkOption13.Text = StringDecoder.GetString(1914272024);
		chkOption13.UseVisualStyleBackColor = true;
		// 
		// chkOption15
		// 
		chkOption15.Anchor = AnchorStyles.Right;
		chkOption15.AutoSize = true;
		chkOption15.CheckAlign = ContentAlignment.MiddleRight;
		chkOption15.Location = new Point(56, 514);
		chkOption15.Name = StringDecoder.GetString(1914272003);
		chkOption15.Size = new Size(48, 16);
		chkOption15.TabIndex = 15;
		chkOption15.Text = StringDecoder.GetString(1914272063);
		chkOption15.UseVisualStyleBackColor = true;
		// 
		// chkOption16
		// 
		chkOption16.Anchor = AnchorStyles.Right;
		chkOption16.AutoSize = true;
		chkOption16.CheckAlign = ContentAlignment.MiddleRight;
		chkOption16.Location = new Point(26, 536);
		chkOption16.Name = StringDecoder.GetString(1914272034);
		chkOption16.Size = new Size(78, 16);
		chkOption16.TabIndex = 16;
		chkOption16.Text = StringDecoder.GetString(1914273502);
		chkOption16.UseVisualStyleBackColor = true;
		// 
		// chkOption17
		// 
		chkOption17.Anchor = AnchorStyles.Right;
		chkOption17.AutoSize = true;
		chkOption17.CheckAlign = ContentAlignment.MiddleRight;
		chkOption17.Location = new Point(32, 558);
		chkOption17.Name = StringDecoder.GetString(1914273487);
		chkOption17.Size = new Size(72, 16);
		chkOption17.TabIndex = 17;
		chkOption17.Text = StringDecoder.GetString(1914273534);
		chkOption17.UseVisualStyleBackColor = true;
		// 
		// chkOption18
		// 
		chkOption18.Anchor = AnchorStyles.Right;
		chkOption18.AutoSize = true;
		chkOption18.CheckAlign = ContentAlignment.MiddleRight;
		chkOption18.Location = new Point(56, 580);
		chkOption18.Name = StringDecoder.GetString(1914273517);
		chkOption18.Size = new Size(48, 16);
		chkOption18.TabIndex = 18;
		chkOption18.Text = StringDecoder.GetString(1914273432);
		chkOption18.UseVisualStyleBackColor = true;
		// 
		// chkOption19
		// 
		chkOption19.Anchor = AnchorStyles.Right;
		chkOption19.AutoSize = true;
		chkOption19.CheckAlign = ContentAlignment.MiddleRight;
		chkOption19.Location = new Point(32, 602);
		chkOption19.Name = StringDecoder.GetString(1914273411);
		chkOption19.Size = new Size(72, 16);
		chkOption19.TabIndex = 19;
		chkOption19.Text = StringDecoder.GetString(1914273464);
		chkOption19.UseVisualStyleBackColor = true;
		// 
		// chkOption21
		// 
		chkOption21.Anchor = AnchorStyles.Right;
		chkOption21.AutoSize = true;
		chkOption21.CheckAlign = ContentAlignment.MiddleRight;
		chkOption21.Location = new Point(44, 646);
		chkOption21.Name = StringDecoder.GetString(1914273455);
		chkOption21.Size = new Size(60, 16);
		chkOption21.TabIndex = 21;
		chkOption21.Text = StringDecoder.GetString(1914273371);
		chkOption21.UseVisualStyleBackColor = true;
		// 
		// chkOption22
		// 
		chkOption22.Anchor = AnchorStyles.Right;
		chkOption22.AutoSize = true;
		chkOption22.CheckAlign = ContentAlignment.MiddleRight;
		chkOption22.Location = new Point(20, 668);
		chkOption22.Name = StringDecoder.GetString(1914273352);
		chkOption22.Size = new Size(84, 16);
		chkOption22.TabIndex = 22;
		chkOption22.Text = StringDecoder.GetString(1914273382);
		chkOption22.UseVisualStyleBackColor = true;
		// 
		// nudValue
		// 
		nudValue.Arithmetic = false;
		nudValue.Location = new Point(110, 23);
		nudValue.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
		nudValue.MaximumText = null;
		nudValue.MinimumText = null;
		nudValue.Name = StringDecoder.GetString(1914273299);
		nudValue.Size = new Size(100, 21);
		nudValue.TabIndex = 0;
		// 
		// chkOption08
		// 
		chkOption08.Anchor = AnchorStyles.Right;
		chkOption08.AutoSize = true;
		chkOption08.CheckAlign = ContentAlignment.MiddleRight;
		chkOption08.Location = new Point(32, 243);
		chkOption08.Name = StringDecoder.GetString(1914273289);
		chkOption08.Size = new Size(72, 16);
		chkOption08.TabIndex = 8;
		chkOption08.Text = StringDecoder.GetString(1914273312);
		chkOption08.UseVisualStyleBackColor = true;
		// 
		// chkOption06
		// 
		chkOption06.Anchor = AnchorStyles.Right;
		chkOption06.AutoSize = true;
		chkOption06.CheckAlign = ContentAlignment.MiddleRight;
		chkOption06.Location = new Point(32, 199);
		chkOption06.Name = StringDecoder.GetString(1914273751);
		chkOption06.Size = new Size(72, 16);
		chkOption06.TabIndex = 6;
		chkOption06.Text = StringDecoder.GetString(1914273742);
		chkOption06.UseVisualStyleBackColor = true;
		// 
		// chkOption01
		// 
		chkOption01.Anchor = AnchorStyles.Right;
		chkOption01.AutoSize = true;
		chkOption01.CheckAlign = ContentAlignment.MiddleRight;
		chkOption01.Location = new Point(56, 50);
		chkOption01.Name = StringDecoder.GetString(1914273789);
		chkOption01.Size = new Size(48, 16);
		chkOption01.TabIndex = 1;
		chkOption01.Text = StringDecoder.GetString(1914264888);
		chkOption01.UseVisualStyleBackColor = true;
		// 
		// chkOption14
		// 
		chkOption14.Anchor = AnchorStyles.Right;
		chkOption14.AutoSize = true;
		chkOption14.CheckAlign = ContentAlignment.MiddleRight;
		chkOption14.Location = new Point(32, 492);
		chkOption14.Name = StringDecoder.GetString(1914273771);
		chkOption14.Size = new Size(72, 16);
		chkOption14.TabIndex = 14;
		chkOption14.Text = StringDecoder.GetString(1914271398);
		chkOption14.UseVisualStyleBackColor = true;
		// 
		// chkOption23
		// 
		chkOption23.Anchor = AnchorStyles.Right;
		chkOption23.AutoSize = true;
		chkOption23.CheckAlign = ContentAlignment.MiddleRight;
		chkOption23.Location = new Point(56, 690);
		chkOption23.Name = StringDecoder.GetString(1914273691);
		chkOption23.Size = new Size(48, 16);
		chkOption23.TabIndex = 23;
		chkOption23.Text = StringDecoder.GetString(1914258548);
		chkOption23.UseVisualStyleBackColor = true;
		// 
		// chkOption24
		// 
		chkOption24.Anchor = AnchorStyles.Right;
		chkOption24.AutoSize = true;
		chkOption24.CheckAlign = ContentAlignment.MiddleRight;
		chkOption24.Location = new Point(56, 712);
		chkOption24.Name = StringDecoder.GetString(1914273716);
		chkOption24.Size = new Size(48, 16);
		chkOption24.TabIndex = 24;
		chkOption24.Text = StringDecoder.GetString(1914273700);
		chkOption24.UseVisualStyleBackColor = true;
		// 
		// chkOption20
		// 
		chkOption20.Anchor = AnchorStyles.Right;
		chkOption20.AutoSize = true;
		chkOption20.CheckAlign = ContentAlignment.MiddleRight;
		chkOption20.Location = new Point(32, 624);
		chkOption20.Name = StringDecoder.GetString(1914273711);
		chkOption20.Size = new Size(72, 16);
		chkOption20.TabIndex = 20;
		chkOption20.Text = StringDecoder.GetString(1914270767);
		chkOption20.UseVisualStyleBackColor = true;
		// 
		// lblTitle
		// 
		lblTitle.BackColor = Color.Silver;
		lblTitle.Dock = DockStyle.Top;
		lblTitle.Font = new Font(StringDecoder.GetString(1914265347), 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		lblTitle.Location = new Point(0, 0);
		lblTitle.Name = StringDecoder.GetString(1914265398);
		lblTitle.Size = new Size(213, 21);
		lblTitle.TabIndex = 0;
		lblTitle.Text = StringDecoder.GetString(1914273627);
		lblTitle.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// chkOption25
		// 
		chkOption25.Anchor = AnchorStyles.Right;
		chkOption25.AutoSize = true;
		chkOption25.CheckAlign = ContentAlignment.MiddleRight;
		chkOption25.Location = new Point(62, 734);
		chkOption25.Name = StringDecoder.GetString(1914269738);
		chkOption25.Size = new Size(42, 16);
		chkOption25.TabIndex = 25;
		chkOption25.Text = StringDecoder.GetString(1914270175);
		chkOption25.UseVisualStyleBackColor = true;
		// 
		// OptionsPanel
		// 
		AutoScaleDimensions = new SizeF(6F, 12F);
		AutoScaleMode = AutoScaleMode.Font;
		AutoSize = true;
		this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		Controls.Add(tlpMain);
		Controls.Add(lblTitle);
		DoubleBuffered = true;
		Name = StringDecoder.GetString(1914273610);
		Size = new Size(213, 794);
		Load += new EventHandler(OptionsPanel_Load);
		Click += new EventHandler(Panel_Click);
		Validated += new EventHandler(OptionsPanel_Validated);
		tlpMain.ResumeLayout(false);
		tlpMain.PerformLayout();
		((ISupportInitialize)nudValue).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
