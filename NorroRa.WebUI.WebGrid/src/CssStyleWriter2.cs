/*
 * Builds the grid's client-side markup into one string: Render3 appends a style block and, when
 * the grid is enabled, a script block to output, then returns it. The style helpers turn a
 * WebStyle into CSS declarations by looking each property name up in a shared name-to-case table
 * and writing only the parts the style actually sets. Class names come from the style's own
 * CssClass when it has one, otherwise from the grid ID plus a suffix, so WriteStyleRule and
 * GetCssClassName produce the same name.
 */
using System;
using System.Web;
using System.Web.UI;
using NorroRa.WebUI.WebGrid;
using System.Web.UI.WebControls;
using Cursors = NorroRa.WebUI.WebGrid.WebGridCursor;

/// <summary>
/// WebGrid generator.
/// </summary>
internal class CssStyleWriter2 : CssStyleWriter
{
    // Properties
    internal WebGrid grid = null;	// reference to WebGrid
    /// <summary>
    /// Everything Write3 appends collects here, and nothing in this class clears it, so each
    /// further call to Render3 adds to the text of earlier calls.
    /// </summary>
    internal string output = "";		// generated client HTML

    /// <summary>
    /// True only when the grid has a site and that site reports design mode; it stays false for a
    /// grid with no site.
    /// </summary>
    internal bool isDesignMode = false;	// DesignMode

    internal CssStyleWriter2(WebGrid ctrl)
    {
        grid = ctrl;
        if (grid.Site != null)
        {
            isDesignMode = grid.Site.DesignMode;
        }
    }

    /// <summary>
    /// The order of the calls is the order of the markup: styles, then the blank section, then the
    /// script block, which a disabled grid skips.
    /// </summary>
    internal string Render3()
    {
        // render styles
        WriteStyleBlock();
        WriteBlankSection();

        if (grid.Enabled)
        {
            WriteScriptBlock();
        }

        return output;
    }
    protected void WriteStyleBlock()
    {
        Write3("<style type=\"text/css\"><!--\n");
        Write3("\n--></style>");
    }
    protected void WriteBlankSection()
    {}
    protected void WriteScriptBlock()
    {
        Write3("<script language='JavaScript'>");
        Write3("</script>");
    }
    protected void Write3(string text)
    {
        output += text;
    }

    /// <summary>
    /// Asks for ten properties in a fixed order; width, height and margin have table entries but
    /// are not written here. "customrules" has no entry, so it falls to the default branch that
    /// writes CustomRules.
    /// </summary>
    protected void WriteStyleProperties(WebStyle style)
    {
        WriteStyleProperty(style, "background");
        WriteStyleProperty(style, "background-image");
        WriteStyleProperty(style, "border-color");
        WriteStyleProperty(style, "border-width");
        WriteStyleProperty(style, "border-style");
        WriteStyleProperty(style, "font");
        WriteStyleProperty(style, "color");
        WriteStyleProperty(style, "cursor");
        WriteStyleProperty(style, "customrules");
        WriteStyleProperty(style, "padding");
    }
    /// <summary>
    /// A style with its own CssClass gets no generated rule. Otherwise, for grid ID Grid1 and name
    /// header, this writes ".Grid1-header { " followed by the declarations and "}".
    /// </summary>
    protected void WriteStyleRule(WebStyle style, string name)
    {
        if (style.CssClass != "")
        {
            return;
        }
        else
        {
            string s = grid.ID + "-" + name;
            Write3("." + s + " { ");
            WriteStyleProperties(style);
            Write3("}\n");
        }
    }
    protected string GetCssClassName(WebStyle style, string name)
    {
        string s;
        if (style.CssClass != "")
        {
            s = style.CssClass;
        }
        else
        {
            s = grid.ID + "-" + name;
        }
        return s;
    }
    /// <summary>
    /// Unlike GetCssClassName, this falls back to name as given, without the grid ID prefix, and
    /// being static it needs no writer instance.
    /// </summary>
    internal static string GetCssClassOrDefault(WebStyle style, string name)
    {
        string s;
        if (style.CssClass != "")
        {
            s = style.CssClass;
        }
        else
        {
            s = name;
        }
        return s;
    }

    protected void WriteStyleProperty(WebStyle style, string property)
    {
        // The property table is built once, on the first call from any writer, and kept in
        // ObjectTables.Table08 for reuse; its numbers are the case labels of the switch below.
        if (ObjectTables.Table08 == null)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable(26, 0.5f);

            ht.Add("font", 0);
            ht.Add("background", 1);
            ht.Add("border-color", 2);
            ht.Add("color", 3);
            ht.Add("border-style", 4);
            ht.Add("border-width", 5);
            ht.Add("width", 6);
            ht.Add("height", 7);
            ht.Add("margin", 8);
            ht.Add("padding", 9);
            ht.Add("cursor", 10);
            ht.Add("background-image", 11);

            ObjectTables.Table08 = ht;
        }

        // A null style writes nothing, but only after the table has been built.
        if (style == null)
        {
            return;
        }
        object index = property != null ? ObjectTables.Table08[property] : null;
        // A null or unknown property name maps to -1 and so reaches the default branch.
        switch (index != null ? (int)index : -1)
        {
            case 0:
                if (!style.IsFontEmpty())
                {
                    Write3(BuildFontStyle(style.Font, ""));
                }
                break;
            case 1:
                // An empty color writes nothing and Transparent writes the keyword; any other
                // color becomes a hex string built from its ARGB value.
                if (style.BackColor != System.Drawing.Color.Empty && style.BackColor != System.Drawing.Color.Transparent)
                {
                    string s = tohex(style.BackColor.ToArgb());
                    Write3("background:#");
                    Write3(s);
                    Write3(";");
                }
                else if (style.BackColor == System.Drawing.Color.Transparent)
                {
                    Write3("background: Transparent;");
                }
                break;
            case 2:
                if (style.BorderColor != System.Drawing.Color.Empty && style.BorderColor != System.Drawing.Color.Transparent)
                {
                    string s = tohex(style.BorderColor.ToArgb());
                    Write3("border-color:#");
                    Write3(s);
                    Write3(";");
                }
                break;
            case 3:
                if (style.ForeColor != System.Drawing.Color.Empty && style.ForeColor != System.Drawing.Color.Transparent)
                {
                    string s = tohex(style.ForeColor.ToArgb());
                    Write3("color:#");
                    Write3(s);
                    Write3(";");
                }
                break;
            case 4:
                if (style.BorderStyle != BorderStyle.NotSet)
                {
                    string s = ToCssBorderStyle(style.BorderStyle);
                    Write3("border-style:");
                    Write3(s);
                    Write3(";");
                }
                break;
            case 5:
                if (style.BorderWidth != Unit.Empty)
                {
                    Write3("border-width:");
                    Write3(style.BorderWidth.ToString());
                    Write3(";");
                }
                break;
            case 6:
                if (style.Width != Unit.Empty)
                {
                    Write3("width:");
                    Write3(style.Width.ToString());
                    Write3(";");
                }
                break;
            case 7:
                if (style.Height != Unit.Empty)
                {
                    Write3("height:");
                    Write3(style.Height.ToString());
                    Write3(";");
                }
                break;
            case 8:
                // Margin and padding have no emptiness check here; the builder's result is
                // appended as it is.
                Write3(BuildMarginStyle(style.Margin));
                break;
            case 9:
                Write3(BuildPaddingStyle(style.Padding));
                break;
            case 10:
                if (style.Cursor != Cursors.NotSet)
                {
                    Write3("cursor:");
                    // Hand is written as the CSS keyword pointer; every other value is written as
                    // its enum name.
                    if (style.Cursor == Cursors.Hand)
                    {
                        Write3("pointer");
                    }
                    else
                    {
                        Write3(style.Cursor.ToString());
                    }
                    Write3(";");
                }
                break;
            case 11:
                if (style.BackgroundImage != null && style.BackgroundImage.Length > 0)
                {
                    // The value goes inside url() exactly as stored.
                    Write3("background-image:url(");
                    Write3(style.BackgroundImage);
                    Write3(");");
                }
                break;
            default: // Custom rules
                if (style.CustomRules != null && style.CustomRules.Length > 0)
                {
                    // Splitting on ';' and rejoining keeps the rules as written, then one ';'
                    // closes the list: "a:1;b:2" becomes "a:1;b:2;", and "a:1;" becomes "a:1;;".
                    char[] separator = new char[1];
                    separator[0] = ';';
                    string[] rules = style.CustomRules.Split(separator);
                    for (int i = 0; i < rules.Length; i++)
                    {
                        if (i > 0)
                        {
                            Write3(";");
                        }
                        Write3(rules[i]);
                    }
                    Write3(";");
                }
                break;
        }
    }
}
