/*
 * Presents a true/false choice as two Nevron radio buttons in a Windows Forms user control, each
 * with an optional tooltip. A cached boolean mirrors the choice: RefreshDisplay and the Value
 * setter push it onto the buttons, and the Value getter reads it back from the True button.
 */
using System;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using NorroRa.WebUI;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
/// <summary>
/// Componente que gerencia uma opção de Verdadeiro e Falso usando RadioButton.
/// </summary>
public class RadioButtonGroupUserControl : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Nevron.UI.WinForm.Controls.NRadioButton nRdoTrue;
    private Nevron.UI.WinForm.Controls.NRadioButton nRdoFalse;
    private ToolTip tTipTrue;
    private ToolTip tTipFalse;
    /// <summary>
    /// Starts as true, but no button is checked until RefreshDisplay or the Value setter runs.
    /// </summary>
    private Boolean val = true;

    /// <summary>
    /// Construtor do componente.
    /// </summary>
    public RadioButtonGroupUserControl(String tipForTrueBoolean, String tipForFalseBoolean)
	{

        InitializeComponent();

        // A null or empty tip leaves that button without a tooltip.
        if (!String.IsNullOrEmpty(tipForTrueBoolean))
        {
            tTipTrue.SetToolTip(this.nRdoTrue, tipForTrueBoolean);
        }
		
        if (!String.IsNullOrEmpty(tipForFalseBoolean))
        {
            tTipFalse.SetToolTip(this.nRdoFalse, tipForFalseBoolean);
        }
	}

    internal void RefreshDisplay(Boolean val)
    {
        this.val = val;
        if (val)
        {
            this.nRdoTrue.Checked = true;
        }
        else
        {
            this.nRdoFalse.Checked = true;
        }
    }

    /// <summary>
    /// Reapplies the cached value without reading the buttons, so an unread user click is lost.
    /// </summary>
    internal void RefreshDisplay()
    {
        if (val)
        {
            this.nRdoTrue.Checked = true;
        }
        else
        {
            this.nRdoFalse.Checked = true;
        }
    }

    internal Boolean Value
    {
        get
        {
            // Reading replaces the cache with the True button's state, so a user's click becomes
            // the stored value; with neither button checked this returns false.
            val = this.nRdoTrue.Checked;
            return val;
        }
        set
        {
            val = value;
            RefreshDisplay();
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Both tooltips were created in components, so disposing it releases them.
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }
		

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.nRdoTrue = new Nevron.UI.WinForm.Controls.NRadioButton();
        this.nRdoFalse = new Nevron.UI.WinForm.Controls.NRadioButton();
        this.tTipTrue = new System.Windows.Forms.ToolTip(this.components);
        this.tTipFalse = new System.Windows.Forms.ToolTip(this.components);
        this.SuspendLayout();
        // 
        // nRdoTrue
        // 
        this.nRdoTrue.AutoSize = true;
        this.nRdoTrue.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nRdoTrue.Location = new System.Drawing.Point(4, 1);
        this.nRdoTrue.Name = "nRdoTrue";
        this.nRdoTrue.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Break;
        this.nRdoTrue.Size = new System.Drawing.Size(47, 17);
        this.nRdoTrue.TabIndex = 0;
        this.nRdoTrue.Text = "True";
        // 
        // nRdoFalse
        // 
        this.nRdoFalse.AutoSize = true;
        this.nRdoFalse.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nRdoFalse.Location = new System.Drawing.Point(117, 1);
        this.nRdoFalse.Name = "nRdoFalse";
        this.nRdoFalse.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.Break;
        this.nRdoFalse.Size = new System.Drawing.Size(51, 17);
        this.nRdoFalse.TabIndex = 1;
        this.nRdoFalse.Text = "False";
        // 
        // RadioButtonGroupUserControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.nRdoFalse);
        this.Controls.Add(this.nRdoTrue);
        this.Name = "RadioButtonGroupUserControl";
        this.Size = new System.Drawing.Size(180, 24);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
}
