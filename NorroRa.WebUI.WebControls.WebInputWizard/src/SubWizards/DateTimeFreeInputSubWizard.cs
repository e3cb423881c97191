/*
 * A wizard page lets the user pick a date/time format string, either one of eleven presets or a
 * custom pattern, plus a culture from a combo box. The fields format and cultureFullName hold the
 * shared state: RefreshDisplay reads them into the controls, and UpdateValues writes the controls
 * back into them. IsValid blocks an empty custom pattern. Each preset's radio button and its
 * sample label share a vertical position, so the presets form a table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
    public class DateTimeFreeInputSubWizard : UserControl, IWebInputSubWizard
    {
        private const ColorScheme WizardColorScheme = (ColorScheme)27;
        /// <summary>
        /// Sets how many culture entries InitializeComponent loads from resources. Index 0 uses the
        /// key "nCmbCultureInfo.Items" and later indexes append the index, e.g.
        /// "nCmbCultureInfo.Items135" for the last of the 136.
        /// </summary>
        private const int CultureItemCount = 136;

        /// <summary>
        /// Holds the .NET date/time pattern, such as "yyyy-MM-dd", that RefreshDisplay reads and
        /// UpdateValues writes.
        /// </summary>
        internal string format;
        /// <summary>
        /// Holds the Text of the selected culture combo item, stored as text rather than as an
        /// index.
        /// </summary>
        internal string cultureFullName;

        private IContainer components;
        private Label label2;
        private NRadioButton nRdoSimpleLongDateUS;
        private NRadioButton nRdoSimpleLongDateAsianAustralia;
        private NRadioButton nRdoShortDate;
        private NRadioButton nRdoMediumDate;
        private NRadioButton nRdoISODate;
        private NRadioButton nRdoShortTime;
        private NRadioButton nRdoMediumTime;
        private NRadioButton nRdoLongTime;
        private NRadioButton nRdoShortDateShortTime;
        private NRadioButton nRdoMediumDateMediumTime;
        private NRadioButton nRdoLongDateLongTime;
        private NRadioButton nRdoCustomFormat;
        private Label label1;
        private Label label3;
        private NTextBox nTxtFormat;
        private NComboBox nCmbCultureInfo;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private ToolTip tTipFormat;
        private ToolTip tTipCultureInfo;
        private NGroupBox nGroupBox1;
        private Label lblHints;
        private Label label15;
        private Label label16;
        private Label label17;

        public DateTimeFreeInputSubWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The format text box is cleared first, so it only shows text when the default branch
        /// runs. A null or unknown format, e.g. "dd.MM.yyyy", checks Custom Format and puts the
        /// pattern in the box. A custom value equal to a preset string, such as "HH:mm", comes back
        /// as that preset.
        /// </summary>
        public void RefreshDisplay()
        {
            nTxtFormat.Text = null;
            switch (format)
            {
                case "MM/dd/yyyy": nRdoSimpleLongDateUS.Checked = true; break;
                case "dd/MM/yyyy": nRdoSimpleLongDateAsianAustralia.Checked = true; break;
                case "MM/dd/yy": nRdoShortDate.Checked = true; break;
                case "dd-MMM-yy": nRdoMediumDate.Checked = true; break;
                case "yyyy-MM-dd": nRdoISODate.Checked = true; break;
                case "HH:mm": nRdoShortTime.Checked = true; break;
                case "hh:mm tt": nRdoMediumTime.Checked = true; break;
                case "hh:mm:ss tt": nRdoLongTime.Checked = true; break;
                case "MM/dd/yy HH:mm": nRdoShortDateShortTime.Checked = true; break;
                case "dd-MMM-yy hh:mm tt": nRdoMediumDateMediumTime.Checked = true; break;
                case "MM/dd/yyyy hh:mm:ss tt": nRdoLongDateLongTime.Checked = true; break;
                default: nRdoCustomFormat.Checked = true; nTxtFormat.Text = format; break;
            }
            CommonSubWizardMethods.RefreshCultureInfo(nCmbCultureInfo, cultureFullName);
        }

        /// <summary>
        /// The switch maps each preset button name to the same string RefreshDisplay matches, so
        /// the two switches must stay in step when a preset is added. Any name not listed,
        /// including the custom button, takes the text box value. An item must be selected in the
        /// culture combo, because its SelectedIndex is used directly as the item index.
        /// </summary>
        public void UpdateValues()
        {
            switch (CommonSubWizardMethods.GetCheckedRadioButtonName(this.Controls))
            {
                case "nRdoSimpleLongDateUS": format = "MM/dd/yyyy"; break;
                case "nRdoSimpleLongDateAsianAustralia": format = "dd/MM/yyyy"; break;
                case "nRdoShortDate": format = "MM/dd/yy"; break;
                case "nRdoMediumDate": format = "dd-MMM-yy"; break;
                case "nRdoISODate": format = "yyyy-MM-dd"; break;
                case "nRdoShortTime": format = "HH:mm"; break;
                case "nRdoMediumTime": format = "hh:mm tt"; break;
                case "nRdoLongTime": format = "hh:mm:ss tt"; break;
                case "nRdoShortDateShortTime": format = "MM/dd/yy HH:mm"; break;
                case "nRdoMediumDateMediumTime": format = "dd-MMM-yy hh:mm tt"; break;
                case "nRdoLongDateLongTime": format = "MM/dd/yyyy hh:mm:ss tt"; break;
                default: format = nTxtFormat.Text; break;
            }
            cultureFullName = nCmbCultureInfo.Items[nCmbCultureInfo.SelectedIndex].Text;
        }

        /// <summary>
        /// Only the custom option is checked. A pattern of just spaces passes, because
        /// IsNullOrEmpty does not trim. On failure the text box gets focus so the user can type at
        /// once.
        /// </summary>
        public bool IsValid()
        {
            if (nRdoCustomFormat.Checked && string.IsNullOrEmpty(nTxtFormat.Text))
            {
                MessageBox.Show("Custom format cannot be empty", "Warning", MessageBoxButtons.OK);
                nTxtFormat.Focus();
                return false;
            }
            return true;
        }

        #region Events

        /// <summary>
        /// Tooltips are attached on Load rather than in InitializeComponent.
        /// </summary>
        private void DateTimeFreeInputSubWizard_Load(object sender, EventArgs e)
        {
            tTipCultureInfo.SetToolTip(nCmbCultureInfo, "Choose a specific culture that provides information about the writing system, the calendar used, how to format numeric, and how to format dates and sort strings.");
            tTipFormat.SetToolTip(nTxtFormat, "Specifies custom format specifiers to construct a DateTime formatting pattern that yields the output you prefer.");
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every format button sits at x 37, and the top value lines it up with its sample label.
        /// Every preset gets an empty-string Tag; Custom Format is the only one built without a
        /// Tag.
        /// </summary>
        private static void SetupRadioButton(NRadioButton radioButton, string name, int top, int width, int tabIndex, string text, bool withTag)
        {
            radioButton.AutoSize = true;
            radioButton.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton.Location = new Point(37, top);
            radioButton.Name = name;
            radioButton.Palette.Scheme = WizardColorScheme;
            radioButton.Size = new Size(width, 17);
            radioButton.TabIndex = tabIndex;
            if (withTag)
            {
                radioButton.Tag = "";
            }
            radioButton.Text = text;
        }

        /// <summary>
        /// Sample labels sit at x 251 in a column beside the buttons. Each reuses its button's top
        /// value, e.g. 178 for the ISO Date row showing "2008-12-31".
        /// </summary>
        private static void SetupSampleLabel(Label label, string name, int top, int width, int tabIndex, string text)
        {
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.ForeColor = Color.Black;
            label.Location = new Point(251, top);
            label.Name = name;
            label.Size = new Size(width, 13);
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// Layout is suspended while controls are built and resumed at the end. The culture items
        /// come from resources through the key loop, and lblHints text comes from resources too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DateTimeFreeInputSubWizard));
            this.label2 = new Label();
            this.nRdoSimpleLongDateUS = new NRadioButton();
            this.nRdoSimpleLongDateAsianAustralia = new NRadioButton();
            this.nRdoShortDate = new NRadioButton();
            this.nRdoMediumDate = new NRadioButton();
            this.nRdoISODate = new NRadioButton();
            this.nRdoShortTime = new NRadioButton();
            this.nRdoMediumTime = new NRadioButton();
            this.nRdoLongTime = new NRadioButton();
            this.nRdoShortDateShortTime = new NRadioButton();
            this.nRdoMediumDateMediumTime = new NRadioButton();
            this.nRdoLongDateLongTime = new NRadioButton();
            this.nRdoCustomFormat = new NRadioButton();
            this.label1 = new Label();
            this.label3 = new Label();
            this.nTxtFormat = new NTextBox();
            this.nCmbCultureInfo = new NComboBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.tTipFormat = new ToolTip(this.components);
            this.tTipCultureInfo = new ToolTip(this.components);
            this.nGroupBox1 = new NGroupBox();
            this.lblHints = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.nGroupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // label2
            //
            this.label2.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(34, 63);
            this.label2.Name = "label2";
            this.label2.Size = new Size(680, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "What kind of datetime format do you want?";
            //
            // format radio buttons
            //
            SetupRadioButton(this.nRdoSimpleLongDateUS, "nRdoSimpleLongDateUS", 82, 139, 4, "Simple/Long Date (US)", true);
            SetupRadioButton(this.nRdoSimpleLongDateAsianAustralia, "nRdoSimpleLongDateAsianAustralia", 106, 202, 5, "Simple/Long Date (Asian/Australia)", true);
            SetupRadioButton(this.nRdoShortDate, "nRdoShortDate", 130, 80, 6, "Short Date", true);
            SetupRadioButton(this.nRdoMediumDate, "nRdoMediumDate", 154, 94, 7, "Medium Date", true);
            SetupRadioButton(this.nRdoISODate, "nRdoISODate", 178, 70, 8, "ISO Date", true);
            SetupRadioButton(this.nRdoShortTime, "nRdoShortTime", 202, 79, 9, "Short Time", true);
            SetupRadioButton(this.nRdoMediumTime, "nRdoMediumTime", 226, 93, 10, "Medium Time", true);
            SetupRadioButton(this.nRdoLongTime, "nRdoLongTime", 250, 77, 11, "Long Time", true);
            SetupRadioButton(this.nRdoShortDateShortTime, "nRdoShortDateShortTime", 274, 137, 12, "Short Date Short Time", true);
            SetupRadioButton(this.nRdoMediumDateMediumTime, "nRdoMediumDateMediumTime", 297, 165, 13, "Medium Date Medium Time", true);
            SetupRadioButton(this.nRdoLongDateLongTime, "nRdoLongDateLongTime", 320, 133, 14, "Long Date Long Time", true);
            SetupRadioButton(this.nRdoCustomFormat, "nRdoCustomFormat", 343, 103, 15, "Custom Format", false);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(71, 367);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Format :";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(71, 393);
            this.label3.Name = "label3";
            this.label3.Size = new Size(66, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Culture info :";
            //
            // nTxtFormat
            //
            this.nTxtFormat.ErrorMessage = null;
            this.nTxtFormat.Location = new Point(149, 367);
            this.nTxtFormat.Name = "nTxtFormat";
            this.nTxtFormat.Palette.Scheme = WizardColorScheme;
            this.nTxtFormat.Size = new Size(212, 18);
            this.nTxtFormat.TabIndex = 18;
            //
            // nCmbCultureInfo
            //
            object[] cultureItems = new object[CultureItemCount];
            for (int i = 0; i < cultureItems.Length; i++)
            {
                string key = i == 0 ? "nCmbCultureInfo.Items" : "nCmbCultureInfo.Items" + i;
                cultureItems[i] = resources.GetObject(key);
            }
            this.nCmbCultureInfo.Items.AddRange(cultureItems);
            this.nCmbCultureInfo.Location = new Point(149, 391);
            this.nCmbCultureInfo.Name = "nCmbCultureInfo";
            this.nCmbCultureInfo.Palette.Scheme = WizardColorScheme;
            this.nCmbCultureInfo.Size = new Size(212, 22);
            this.nCmbCultureInfo.TabIndex = 19;
            this.nCmbCultureInfo.Text = "nComboBox1";
            //
            // sample labels
            //
            SetupSampleLabel(this.label4, "label4", 82, 63, 21, "12/31/2008");
            SetupSampleLabel(this.label5, "label5", 106, 63, 22, "31/12/2008");
            SetupSampleLabel(this.label6, "label6", 130, 51, 23, "12/31/08");
            SetupSampleLabel(this.label7, "label7", 154, 58, 24, "31-Dec-08");
            SetupSampleLabel(this.label8, "label8", 178, 63, 25, "2008-12-31");
            SetupSampleLabel(this.label9, "label9", 202, 34, 26, "14:12");
            SetupSampleLabel(this.label10, "label10", 226, 53, 27, "02:12 PM");
            SetupSampleLabel(this.label11, "label11", 250, 68, 28, "02:12:59 PM");
            SetupSampleLabel(this.label12, "label12", 274, 81, 29, "12/31/08 14:12");
            SetupSampleLabel(this.label13, "label13", 297, 107, 30, "31-Dec-08 02:12 PM");
            SetupSampleLabel(this.label14, "label14", 320, 127, 31, "12/31/2008 02:12:59 PM");
            //
            // nGroupBox1
            //
            this.nGroupBox1.Controls.Add(this.lblHints);
            this.nGroupBox1.ImageIndex = 0;
            this.nGroupBox1.Location = new Point(37, 435);
            this.nGroupBox1.Name = "nGroupBox1";
            this.nGroupBox1.Palette.Scheme = WizardColorScheme;
            this.nGroupBox1.Size = new Size(694, 213);
            this.nGroupBox1.TabIndex = 20;
            this.nGroupBox1.TabStop = false;
            this.nGroupBox1.Text = "Hints";
            //
            // lblHints
            //
            this.lblHints.BackColor = Color.Transparent;
            this.lblHints.Dock = DockStyle.Fill;
            this.lblHints.ForeColor = Color.Black;
            this.lblHints.Location = new Point(3, 16);
            this.lblHints.Name = "lblHints";
            this.lblHints.Size = new Size(688, 194);
            this.lblHints.TabIndex = 0;
            this.lblHints.Text = resources.GetString("lblHints.Text");
            //
            // label15
            //
            this.label15.BackColor = Color.Black;
            this.label15.Location = new Point(36, 43);
            this.label15.Name = "label15";
            this.label15.Size = new Size(697, 1);
            this.label15.TabIndex = 34;
            //
            // label16
            //
            this.label16.Font = new Font("Segoe UI", 9.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(33, 23);
            this.label16.Name = "label16";
            this.label16.Size = new Size(694, 20);
            this.label16.TabIndex = 33;
            this.label16.Text = "Configure datetime free input format";
            //
            // label17
            //
            this.label17.Font = new Font("Segoe UI", 12.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label17.Location = new Point(33, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(694, 20);
            this.label17.TabIndex = 32;
            this.label17.Text = "DateTime Free Input";
            //
            // DateTimeFreeInputSubWizard
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nGroupBox1);
            this.Controls.Add(this.nCmbCultureInfo);
            this.Controls.Add(this.nTxtFormat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nRdoCustomFormat);
            this.Controls.Add(this.nRdoLongDateLongTime);
            this.Controls.Add(this.nRdoMediumDateMediumTime);
            this.Controls.Add(this.nRdoShortDateShortTime);
            this.Controls.Add(this.nRdoLongTime);
            this.Controls.Add(this.nRdoMediumTime);
            this.Controls.Add(this.nRdoShortTime);
            this.Controls.Add(this.nRdoISODate);
            this.Controls.Add(this.nRdoMediumDate);
            this.Controls.Add(this.nRdoShortDate);
            this.Controls.Add(this.nRdoSimpleLongDateAsianAustralia);
            this.Controls.Add(this.nRdoSimpleLongDateUS);
            this.Controls.Add(this.label2);
            this.Name = "DateTimeFreeInputSubWizard";
            this.Size = new Size(745, 668);
            this.Load += new EventHandler(this.DateTimeFreeInputSubWizard_Load);
            this.nGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
