using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

namespace NorroRa.WebUI.WebGrid
{
/// <summary>
/// Describes the width, color and style of one side of a border.
/// </summary>
[Serializable()]
public class BorderDetail : ISerializable
{
    #region Constructor
    public BorderDetail()
    {}
    #endregion

    #region Properties

    /// <summary>
    /// Unit.Empty marks the width as unset; IsEmpty, Copy and serialization all test for that.
    /// </summary>
    private Unit width;	/* The width of the border. There is no default value. */

    /// <summary>The width of the border. There is no default value.</summary>
    [
    System.ComponentModel.DefaultValueAttribute(typeof(System.Web.UI.WebControls.Unit),""),
    System.ComponentModel.DescriptionAttribute("The width of the border."),
    System.ComponentModel.NotifyParentPropertyAttribute(true)
    ]
    public Unit Width
    {
        get
        {
            return width;
        }
        set
        {
            width = value;
        }
    }

    private Color color;	/* The color of the border. There is no default value. */

    /// <summary>The color of the border. There is no default value. Alpha channel is not used.</summary>
    [
    System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color),""),
    System.ComponentModel.DescriptionAttribute("The color of the border."),
    System.ComponentModel.NotifyParentPropertyAttribute(true)
    ]
    public Color Color
    {
        get
        {
            return color;
        }
        set
        {
            color = value;
        }
    }


    private BorderStyle style;	/* The style of the border. There is no default value. */

    /// <summary>The style of the border. There is no default value.</summary>
    [
    System.ComponentModel.DefaultValueAttribute(typeof(BorderStyle), "NotSet"),
    System.ComponentModel.DescriptionAttribute("The style of the border."),
    System.ComponentModel.NotifyParentPropertyAttribute(true)
    ]
    public BorderStyle Style
    {
        get
        {
            return style;
        }
        set
        {
            style = value;
        }
    }

    #endregion

    #region Methods
    public override string ToString()
    {
        // Returns an empty string so property grids show no summary text for the expandable
        // object.
        return "";
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Empty only when all three parts are unset; a border with just a style is not empty.
    /// </summary>
    public bool IsEmpty()
    {
        if (width.IsEmpty && color.IsEmpty && style == BorderStyle.NotSet)
            return true;
        return false;
    }
    
    /// <summary>
    /// Merges rather than replaces: unset parts of the source leave this instance's values
    /// unchanged. A null source throws.
    /// </summary>
    public void Copy(BorderDetail border)
    {
        if (!border.Color.IsEmpty)
            this.color = border.Color;
        if (!border.Width.IsEmpty)
            this.width = border.Width;
        if (border.Style != BorderStyle.NotSet)
            this.style = border.Style;
    }

    /// <summary>
    /// Resets this instance back to default (empty).
    /// </summary>
    public void Reset()
    {
        color = Color.Empty;
        width = Unit.Empty;
        style = BorderStyle.NotSet;
    }

    #endregion

    // Deserialization constructor.
    private BorderDetail(SerializationInfo info, StreamingContext context)
    {
        // Only keys present are applied; missing entries keep the field defaults, matching
        // GetObjectData, which omits unset parts.
        foreach (SerializationEntry e in info)
        {
            switch (e.Name)
            {
                case "BDS":
                    Style = (BorderStyle)e.Value;
                    break;
                case "BDW":
                    // Width travels as its string form and is parsed back with the Unit string
                    // constructor, e.g. "2px".
                    Width = new Unit((string)e.Value);
                    break;
                case "BDC":
                    // Colour travels as ARGB int, so a named colour returns as a plain ARGB colour
                    // without its name.
                    Color = Color.FromArgb((int)e.Value);
                    break;
            }
        }
    }

    // Serialization function.
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // Sets the assembly name recorded in the stream for the deserializing side.
        info.AssemblyName = "NorroRa.WebUI.WebGrid";
        if (HasWidth())
            info.AddValue("BDW", Width.ToString());
        if (HasColor())
            info.AddValue("BDC", Color.ToArgb());
        if (HasStyle())
            info.AddValue("BDS", Style);
    }

    protected bool HasWidth()
    {
        if (Width.IsEmpty)
            return false;
        return true;
    }

    protected bool HasColor()
    {
        if (Color.IsEmpty)
            return false;
        return true;
    }

    protected bool HasStyle()
    {
        if (Style == BorderStyle.NotSet)
            return false;
        return true;
    }
}
}
