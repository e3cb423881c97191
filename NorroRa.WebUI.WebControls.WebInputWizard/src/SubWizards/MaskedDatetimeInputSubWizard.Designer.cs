using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
  public partial class MaskedDatetimeInputSubWizard
  {
    private const int CultureItemCount = 136;
    private const ColorScheme PaletteScheme = (ColorScheme)27;

    private System.ComponentModel.IContainer components;
    private Label label14;
    private Label label13;
    private Label label12;
    private Label label11;
    private Label label10;
    private Label label9;
    private Label label8;
    private Label label7;
    private Label label6;
    private Label label5;
    private Label label4;
    private NGroupBox nGroupBox1;
    private NTextBox nTxtFormat;
    private Label label3;
    private Label label1;
    private NRadioButton nRdoCustomFormat;
    private NRadioButton nRdoLongDateLongTime;
    private NRadioButton nRdoMediumDateMediumTime;
    private NRadioButton nRdoShortDateShortTime;
    private NRadioButton nRdoLongTime;
    private NRadioButton nRdoMediumTime;
    private NRadioButton nRdoShortTime;
    private NRadioButton nRdoISODate;
    private NRadioButton nRdoMediumDate;
    private NRadioButton nRdoShortDate;
    private NRadioButton nRdoSimpleLongDateAsianAustralia;
    private NRadioButton nRdoSimpleLongDateUS;
    private Label label2;
    private Label label15;
    private NComboBox nCmbCultureInfo;
    private NTextBox nTxtMaskExpression;
    private ToolTip tTipFormat;
    private ToolTip tTipCultureInfo;
    private ToolTip tTipMaskExpression;
    private Label label16;
    private Label label17;
    private Label label18;
    private Label label19;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private static Font CreateDefaultFont()
    {
      return new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
    }

    private static void SetupSampleLabel(Label label, string name, int top, int width, int tabIndex, string text)
    {
      label.AutoSize = true;
      label.BackColor = Color.Transparent;
      label.Font = CreateDefaultFont();
      label.ForeColor = Color.Black;
      label.Location = new Point(250, top);
      label.Name = name;
      label.Size = new Size(width, 13);
      label.TabIndex = tabIndex;
      label.Text = text;
    }

    private static void SetupFormatRadioButton(NRadioButton button, string name, int top, int width, int tabIndex, string text)
    {
      button.AutoSize = true;
      button.Font = CreateDefaultFont();
      button.Location = new Point(36, top);
      button.Name = name;
      button.Palette.Scheme = PaletteScheme;
      button.Size = new Size(width, 17);
      button.TabIndex = tabIndex;
      button.Text = text;
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaskedDatetimeInputSubWizard));
      this.label14 = new Label();
      this.label13 = new Label();
      this.label12 = new Label();
      this.label11 = new Label();
      this.label10 = new Label();
      this.label9 = new Label();
      this.label8 = new Label();
      this.label7 = new Label();
      this.label6 = new Label();
      this.label5 = new Label();
      this.label4 = new Label();
      this.nGroupBox1 = new NGroupBox();
      this.label16 = new Label();
      this.nTxtFormat = new NTextBox();
      this.label3 = new Label();
      this.label1 = new Label();
      this.nRdoCustomFormat = new NRadioButton();
      this.nRdoLongDateLongTime = new NRadioButton();
      this.nRdoMediumDateMediumTime = new NRadioButton();
      this.nRdoShortDateShortTime = new NRadioButton();
      this.nRdoLongTime = new NRadioButton();
      this.nRdoMediumTime = new NRadioButton();
      this.nRdoShortTime = new NRadioButton();
      this.nRdoISODate = new NRadioButton();
      this.nRdoMediumDate = new NRadioButton();
      this.nRdoShortDate = new NRadioButton();
      this.nRdoSimpleLongDateAsianAustralia = new NRadioButton();
      this.nRdoSimpleLongDateUS = new NRadioButton();
      this.label2 = new Label();
      this.label15 = new Label();
      this.nCmbCultureInfo = new NComboBox();
      this.nTxtMaskExpression = new NTextBox();
      this.tTipFormat = new ToolTip(this.components);
      this.tTipCultureInfo = new ToolTip(this.components);
      this.tTipMaskExpression = new ToolTip(this.components);
      this.label17 = new Label();
      this.label18 = new Label();
      this.label19 = new Label();
      this.nGroupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // sample labels
      // 
      SetupSampleLabel(this.label14, "label14", 320, 127, 60, "12/31/2008 02:12:59 PM");
      SetupSampleLabel(this.label13, "label13", 297, 107, 59, "31-Dec-08 02:12 PM");
      SetupSampleLabel(this.label12, "label12", 274, 81, 58, "12/31/08 14:12");
      SetupSampleLabel(this.label11, "label11", 250, 68, 57, "02:12:59 PM");
      SetupSampleLabel(this.label10, "label10", 226, 53, 56, "02:12 PM");
      SetupSampleLabel(this.label9, "label9", 202, 34, 55, "14:12");
      SetupSampleLabel(this.label8, "label8", 178, 63, 54, "2008-12-31");
      SetupSampleLabel(this.label7, "label7", 154, 58, 53, "31-Dec-08");
      SetupSampleLabel(this.label6, "label6", 130, 51, 52, "12/31/08");
      SetupSampleLabel(this.label5, "label5", 106, 63, 51, "31/12/2008");
      SetupSampleLabel(this.label4, "label4", 82, 63, 50, "12/31/2008");
      // 
      // nGroupBox1
      // 
      this.nGroupBox1.Controls.Add(this.label16);
      this.nGroupBox1.ImageIndex = 0;
      this.nGroupBox1.Location = new Point(36, 465);
      this.nGroupBox1.Name = "nGroupBox1";
      this.nGroupBox1.Palette.Scheme = PaletteScheme;
      this.nGroupBox1.Size = new Size(694, 304);
      this.nGroupBox1.TabIndex = 49;
      this.nGroupBox1.TabStop = false;
      this.nGroupBox1.Text = "Hints";
      // 
      // label16
      // 
      this.label16.Dock = DockStyle.Fill;
      this.label16.ForeColor = Color.Black;
      this.label16.Location = new Point(3, 16);
      this.label16.Name = "label16";
      this.label16.Size = new Size(688, 285);
      this.label16.TabIndex = 0;
      this.label16.Text = resources.GetString("label16.Text");
      // 
      // nTxtFormat
      // 
      this.nTxtFormat.ErrorMessage = null;
      this.nTxtFormat.Location = new Point(171, 367);
      this.nTxtFormat.Name = "nTxtFormat";
      this.nTxtFormat.Palette.Scheme = PaletteScheme;
      this.nTxtFormat.Size = new Size(212, 18);
      this.nTxtFormat.TabIndex = 47;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.ForeColor = Color.Black;
      this.label3.Location = new Point(70, 393);
      this.label3.Name = "label3";
      this.label3.Size = new Size(93, 13);
      this.label3.TabIndex = 46;
      this.label3.Text = "Mask Expression :";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.ForeColor = Color.Black;
      this.label1.Location = new Point(70, 367);
      this.label1.Name = "label1";
      this.label1.Size = new Size(45, 13);
      this.label1.TabIndex = 45;
      this.label1.Text = "Format :";
      // 
      // format radio buttons
      // 
      SetupFormatRadioButton(this.nRdoCustomFormat, "nRdoCustomFormat", 343, 103, 44, "Custom Format");
      SetupFormatRadioButton(this.nRdoLongDateLongTime, "nRdoLongDateLongTime", 320, 133, 43, "Long Date Long Time");
      SetupFormatRadioButton(this.nRdoMediumDateMediumTime, "nRdoMediumDateMediumTime", 297, 165, 42, "Medium Date Medium Time");
      SetupFormatRadioButton(this.nRdoShortDateShortTime, "nRdoShortDateShortTime", 274, 137, 41, "Short Date Short Time");
      SetupFormatRadioButton(this.nRdoLongTime, "nRdoLongTime", 250, 77, 40, "Long Time");
      SetupFormatRadioButton(this.nRdoMediumTime, "nRdoMediumTime", 226, 93, 39, "Medium Time");
      SetupFormatRadioButton(this.nRdoShortTime, "nRdoShortTime", 202, 79, 38, "Short Time");
      SetupFormatRadioButton(this.nRdoISODate, "nRdoISODate", 178, 70, 37, "ISO Date");
      SetupFormatRadioButton(this.nRdoMediumDate, "nRdoMediumDate", 154, 94, 36, "Medium Date");
      SetupFormatRadioButton(this.nRdoShortDate, "nRdoShortDate", 130, 80, 35, "Short Date");
      SetupFormatRadioButton(this.nRdoSimpleLongDateAsianAustralia, "nRdoSimpleLongDateAsianAustralia", 106, 202, 34, "Simple/Long Date (Asian/Australia)");
      SetupFormatRadioButton(this.nRdoSimpleLongDateUS, "nRdoSimpleLongDateUS", 82, 139, 33, "Simple/Long Date (US)");
      // 
      // label2
      // 
      this.label2.Font = CreateDefaultFont();
      this.label2.ForeColor = Color.Black;
      this.label2.Location = new Point(33, 63);
      this.label2.Name = "label2";
      this.label2.Size = new Size(708, 16);
      this.label2.TabIndex = 32;
      this.label2.Text = "What kind of datetime format do you want?";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.ForeColor = Color.Black;
      this.label15.Location = new Point(70, 421);
      this.label15.Name = "label15";
      this.label15.Size = new Size(66, 13);
      this.label15.TabIndex = 61;
      this.label15.Text = "Culture info :";
      // 
      // nCmbCultureInfo
      // 
      object[] cultureItems = new object[CultureItemCount];
      for (int i = 0; i < CultureItemCount; i++)
      {
        string key = i == 0 ? "nCmbCultureInfo.Items" : "nCmbCultureInfo.Items" + i;
        cultureItems[i] = resources.GetObject(key);
      }
      this.nCmbCultureInfo.Items.AddRange(cultureItems);
      this.nCmbCultureInfo.Location = new Point(171, 421);
      this.nCmbCultureInfo.Name = "nCmbCultureInfo";
      this.nCmbCultureInfo.Palette.Scheme = PaletteScheme;
      this.nCmbCultureInfo.Size = new Size(212, 22);
      this.nCmbCultureInfo.TabIndex = 62;
      this.nCmbCultureInfo.Text = "nComboBox1";
      // 
      // nTxtMaskExpression
      // 
      this.nTxtMaskExpression.ErrorMessage = null;
      this.nTxtMaskExpression.Location = new Point(171, 393);
      this.nTxtMaskExpression.Name = "nTxtMaskExpression";
      this.nTxtMaskExpression.Palette.Scheme = PaletteScheme;
      this.nTxtMaskExpression.Size = new Size(212, 18);
      this.nTxtMaskExpression.TabIndex = 63;
      // 
      // label17
      // 
      this.label17.BackColor = Color.Black;
      this.label17.Location = new Point(36, 43);
      this.label17.Name = "label17";
      this.label17.Size = new Size(697, 1);
      this.label17.TabIndex = 66;
      // 
      // label18
      // 
      this.label18.Font = new Font("Segoe UI", 9.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label18.ForeColor = Color.Black;
      this.label18.Location = new Point(33, 23);
      this.label18.Name = "label18";
      this.label18.Size = new Size(694, 20);
      this.label18.TabIndex = 65;
      this.label18.Text = "Configure masked datetime input format";
      // 
      // label19
      // 
      this.label19.Font = new Font("Segoe UI", 12.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.label19.Location = new Point(33, 0);
      this.label19.Name = "label19";
      this.label19.Size = new Size(694, 30);
      this.label19.TabIndex = 64;
      this.label19.Text = "Masked DateTime Input";
      // 
      // MaskedDatetimeInputSubWizard
      // 
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Transparent;
      this.Controls.Add(this.label17);
      this.Controls.Add(this.label18);
      this.Controls.Add(this.label19);
      this.Controls.Add(this.nTxtMaskExpression);
      this.Controls.Add(this.nCmbCultureInfo);
      this.Controls.Add(this.label15);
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
      this.Name = "MaskedDatetimeInputSubWizard";
      this.Size = new Size(745, 787);
      this.Load += new System.EventHandler(this.MaskedDatetimeInputSubWizard_Load);
      this.nGroupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
