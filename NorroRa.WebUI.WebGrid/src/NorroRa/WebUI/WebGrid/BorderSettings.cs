/*
 * Groups the four BorderDetail sides of a border and lets them be serialized, reset, checked for
 * emptiness and merged from another instance. Each side field starts null and is created empty by
 * its property getter on first read, while the Has* checks read the fields directly, so testing a
 * side never creates it. Serialization writes only non-empty sides under short keys, and the
 * deserialization constructor restores whichever keys it finds, leaving absent sides null until
 * they are read.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid
{
/// <summary>
/// Holds the border details of the four sides.
/// </summary>
[Serializable()]
[TypeConverter(typeof(ExpandableObjectConverter))]
[PersistenceMode(PersistenceMode.InnerProperty)]

public class BorderSettings : ISerializable
{

    #region Constructor
    public BorderSettings()
    {}
    #endregion

    #region Properties

    private BorderDetail left = null;
    [
     System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
     DefaultValue(null),
     PersistenceMode(PersistenceMode.InnerProperty),
     Description("Specifies the details for left side border."),
     NotifyParentPropertyAttribute(true),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
    ]
    public BorderDetail Left
    {
        // The getter never returns null: a null field, including one set to null through the
        // setter, is replaced by a new empty BorderDetail.
        get
        {
            if (left == null)
                left = new BorderDetail();
            return left;
        }
        set
        {
            left = value;
        }
    }

    private BorderDetail right = null;
    [
    System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
    DefaultValue(null),
    PersistenceMode(PersistenceMode.InnerProperty),
    Description("Specifies the details for right side border."),
    NotifyParentPropertyAttribute(true),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
    ]
    public BorderDetail Right
    {
        get
        {
            if (right == null)
                right = new BorderDetail();
            return right;
        }
        set
        {
            right = value;
        }
    }

    private BorderDetail bottom = null;
    [
    System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
    DefaultValue(null),
    PersistenceMode(PersistenceMode.InnerProperty),
    Description("Specifies the details for bottom side border."),
    NotifyParentPropertyAttribute(true),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
    ]
    public BorderDetail Bottom
    {
        get
        {
            if (bottom == null)
                bottom = new BorderDetail();
            return bottom;
        }
        set
        {
            bottom = value;
        }
    }

    private BorderDetail top = null;
    [
    System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
    DefaultValue(null),
    PersistenceMode(PersistenceMode.InnerProperty),
    Description("Specifies the details for top side border."),
    NotifyParentPropertyAttribute(true),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
    ]
    public BorderDetail Top
    {
        get
        {
            if (top == null)
                top = new BorderDetail();
            return top;
        }
        set
        {
            top = value;
        }
    }

    #endregion

    // Deserialization constructor.
    private BorderSettings(SerializationInfo info, StreamingContext context)
    {
        // Entries are matched by key, so their order does not matter and unknown keys are ignored;
        // each value is a BorderDetail restored through its own serialization.
        foreach ( SerializationEntry e in info )
        {
            switch ( e.Name )
            {
                case "BST":
                    Top = (BorderDetail)e.Value;
                    break;
                case "BSB":
                    Bottom = (BorderDetail)e.Value;
                    break;
                case "BSL":
                    Left = (BorderDetail)e.Value;
                    break;
                case "BSR":
                    Right = (BorderDetail)e.Value;
                    break;
            }
        }
    }

    // Serialization function.
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // The stored type is recorded under this assembly name.
        info.AssemblyName = "NorroRa.WebUI.WebGrid";

        // An empty side is skipped, so a round trip turns it back into a null field, which reads
        // as empty anyway.
        if (HasTop())
            info.AddValue("BST", Top);
        if (HasBottom())
            info.AddValue("BSB", Bottom);
        if (HasLeft())
            info.AddValue("BSL", Left);
        if (HasRight())
            info.AddValue("BSR", Right);
    }

    /// <summary>
    /// Reads the field, not the property, so checking a side that was never read does not create
    /// it.
    /// </summary>
    protected bool HasLeft()
    {
        if (left == null || left.IsEmpty())
            return false;
        return true;
    }

    protected bool HasRight()
    {
        if (right == null || right.IsEmpty())
            return false;
        return true;
    }

    protected bool HasTop()
    {
        if (top == null || top.IsEmpty())
            return false;
        return true;
    }

    protected bool HasBottom()
    {
        if (bottom == null || bottom.IsEmpty())
            return false;
        return true;
    }

    protected bool HasAny()
    {
        if (HasBottom() || HasLeft() || HasRight() || HasTop())
            return true;
        return false;
    }

    /// <summary>
    /// Empty means no side has a width, color or style set, which includes the case where all four
    /// fields are null.
    /// </summary>
    public bool IsEmpty()
    {
        if (HasAny())
            return false;
        return true;
    }

    public override string ToString()
    {
        return "";
    }

    /// <summary>
    /// Resets this instance back to default (empty).
    /// </summary>
    public void Reset()
    {
        // Going through the properties creates any side that is still null before clearing it, so
        // after Reset all four sides exist and are empty.
        Top.Reset();
        Bottom.Reset();
        Right.Reset();
        Left.Reset();
    }

    public void Copy(BorderSettings border)
    {
        // Reading border's properties creates its missing sides, and a null border throws. Empty
        // sides are skipped, and BorderDetail.Copy overwrites only the parts the source sets, so a
        // source Top with only a color keeps this Top's width and style.
        if (!border.Top.IsEmpty())
            this.Top.Copy(border.Top);
        if (!border.Left.IsEmpty())
            this.Left.Copy(border.Left);
        if (!border.Right.IsEmpty())
            this.Right.Copy(border.Right);
        if (!border.Bottom.IsEmpty())
            this.Bottom.Copy(border.Bottom);
    }
}
}
