/*
 * Builds the HTML for one grid cell by appending markup to the renderer's output through Append.
 * For the expand column of a self-referencing table, RenderExpandCellPrefix opens a nobr with an
 * indented toggle image and RenderExpandCellSuffix closes it, under the same three-part test, so
 * both must be called around the cell for the tags to match. RenderCellContent picks the display
 * text, writes type-specific markup for the column, and can wrap it in a span that limits height
 * or adds padding. EncodeCellText and ExcludeScriptAddress prepare text and link targets for that
 * markup.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using NorroRa.WebUI.WebGrid;

internal partial class GridRenderer : CssStyleWriter
{
    protected void RenderExpandCellPrefix(WebGridCell cell)
    {

        var tab = cell.ColumnData.Table;

        if (tab.SelfReferencingSettings.Enabled &&
            tab.SelfReferencingSettings.ExpandColumnMember != "" &&
            tab.SelfReferencingSettings.ExpandColumnMember == cell.Column.Name)
        {
            // Indent grows by 14 per nesting level, so a row at groupLevel 2 gets 28 as the last
            // padding value.
            var левый = cell.Row.groupLevel * 14;

            Append("<nobr>");
            Append("<span style='height:100%; vertical-align:middle; padding: 1 4 0 " + левый);

            // The toggle keeps its space but is hidden when the row cannot expand, or when
            // children are not loaded on demand and none are present.
            if (cell.Row.SelfRefChildNotExpandable ||
                (!tab.SelfReferencingSettings.LoadOnDemand && cell.Row.SelfRefChildren.Count == 0))
                Append(";visibility: hidden");

            Append("'>");
            Append("<img align='absmiddle' onclick='wg_tgsrrow(this)' src='" +
                this.Layout.ImageSettings.Folder +
                this.Layout.ImageSettings.ExpandImage + "'>");
            Append("</span>");
        }
    }


    protected void RenderExpandCellSuffix(WebGridCell cell)
    {
        var tab = cell.ColumnData.Table;
        var rf = tab.SelfReferencingSettings;

        if (rf.Enabled && tab.SelfReferencingSettings.ExpandColumnMember != "" &&
            tab.SelfReferencingSettings.ExpandColumnMember == cell.Column.Name)
        {
            Append("</nobr>");
        }
    }


    protected void RenderCellContent(WebGridCell cell)
    {

        var text = cell.Text;


        // Атрибуты колонки
        var column = cell.ColumnData;
        var table = column.Table;


        // An empty or "\0" cell shows the column's NullText, or &nbsp; when NullText is empty.
        if (text.Length == 0 || text == "\0")
            text = column.NullText == "" ? "&nbsp;" : column.NullText;

        // Formatting uses the raw cell.Value, not the text, with the grid's culture; for example
        // format "N2" and value 1234.5 give "1,234.50" under en-US. Drop-down columns are skipped.
        if (cell.TextData != "" && column.DataFormatString != null &&
            column.DataFormatString != "" && column.EditType != EditType.DropdownList)
        {
            CultureInfo culture = this.Layout.GetWebGridCulture();
            text = string.Format(culture, "{0:" + column.DataFormatString + "}", new object[] { cell.Value });
        }

        // A format can yield an empty string, so the null fallback is applied again.
        if (text == "")
        {
            if (column.NullText == "")
                text = "&nbsp;";
            else
                text = column.NullText;
        }

        // plainText keeps the unescaped, unconverted text for encoding later; text receives the
        // <br> conversion used by Custom and image formatting.
        var plainText = text;

        if (column.AllowMultiLine)
        {
            // "\r\n" is replaced first so a CRLF pair becomes one <br>: "a\r\nb" gives "a<br>b",
            // not two breaks.
            text = text.Replace("\r\n", "<br>");
            text = text.Replace("\n\r", "<br>");
            text = text.Replace("\n", "<br>");
            text = text.Replace("\r", "<br>");
        }

        var fixMargin = table.SelfReferencingSettings.Enabled &&
            table.SelfReferencingSettings.ExpandColumnMember == column.Name;


        // def container
        if (!column.MaxHeight.IsEmpty || fixMargin)
        {
            Append("<span content style='overflow-y: hidden;");
            // When both apply, MaxHeight wins and the self-reference padding is not written.
            if (!column.MaxHeight.IsEmpty)
                Append("height:" + column.MaxHeight.ToString());
            else if (fixMargin)
                Append("padding: " + table.SelfReferencingSettings.ExpandColumnInnerTextPadding.ToString() + ";");
            Append("'>");
        }


        // Data
        switch (column.ColumnType)
        {
            case ColumnType.Text:
                if (!column.AllowMultiLine && !fixMargin)
                    Append("<nobr>");

                Append(EncodeCellText(plainText, column.AllowMultiLine));

                if (!column.AllowMultiLine && !fixMargin)
                    Append("</nobr>");
                break;



            case ColumnType.Image:
                string imgSrc = cell.Image;

                if (imgSrc == "")
                {
                    // With no per-cell image, a bound column takes the URL from the cell text and
                    // an unbound one from the column's CellImage.
                    if (column.Bound)
                        imgSrc = cell.Text;
                    else
                        imgSrc = column.CellImage;
                }

                if (imgSrc != "")
                {
                    // The format receives the display text, so "icons/{0}.gif" with text "ok"
                    // gives "icons/ok.gif".
                    if (column.ImageFormatString != "")
                        imgSrc = string.Format(column.ImageFormatString, text);

                    Append("<img align='absmiddle' src='" + HttpUtility.HtmlAttributeEncode(imgSrc) + "'");

                    //attrbts
                    if (cell.CustomObjectAttributes != "")
                        Append(" " + cell.CustomObjectAttributes + " ");
                    Append(">");
                }
                break;



            case ColumnType.ImageAndText:
                string TestImg = cell.Image;
                // Unlike the Image case, this never falls back to the cell text for the image URL.
                if (TestImg == "")
                    TestImg = column.CellImage;


                if (!column.AllowMultiLine && !fixMargin)
                    Append("<nobr>");


                if (TestImg != "")
                {
                    Append("<span><img align='absmiddle' src='" + HttpUtility.HtmlAttributeEncode(TestImg) + "'");

                    if (cell.CustomObjectAttributes != "")
                        Append(" " + cell.CustomObjectAttributes + " ");
                    Append(">&nbsp;</span>");
                }

                Append(EncodeCellText(plainText, column.AllowMultiLine));

                if (!column.AllowMultiLine && !fixMargin)
                    Append("</nobr>");
                break;



            case ColumnType.Button:
                StyleDefinition btn = column.ButtonStyleRule;


                Append("<button class='" + BuildStyleClass(btn.Style, btn.ClassName) + "' style='");
                WriteFormatRulesIfEmitted(btn.Style);

                if (!btn.Style.Height.IsEmpty)
                    Append("height: " + btn.Style.Height.ToString());

                Append("'");

                //attrbts
                if (cell.CustomObjectAttributes != "")
                    Append(" " + cell.CustomObjectAttributes + " ");

                // keyValue carries the bound value, attribute-encoded, so the button can be tied
                // back to its data.
                if (column.Bound && cell.Value != null)
                    Append(" keyValue='" + HttpUtility.HtmlAttributeEncode(cell.Value.ToString()) + "' ");

                Append(">");


                // ButtonText is appended as given; only the fallback cell text goes through
                // EncodeCellText.
                if (column.ButtonText != "")
                    Append(column.ButtonText);

                else
                    Append(EncodeCellText(plainText, column.AllowMultiLine));


                Append("</button>");
                break;



            case ColumnType.CheckBox:
                Append("<input type=checkbox hideFocus class='DefChkBox'");


                //attrbts
                if (cell.CustomObjectAttributes != "")
                    Append(" " + cell.CustomObjectAttributes + " ");

                if (column.EditType == EditType.NoEdit && !column.IsRowChecker)
                    Append(" disabled ");

                if (cell.ForceNoEdit || cell.Row.ForceNoEdit)
                    Append(" disabled ");

                // A row checker mirrors the row's Checked flag into the cell value before the
                // checked test below.
                if (column.IsRowChecker)
                {
                    Append(" rowChecker=1 ");
                    if (cell.Row.Checked)
                        cell.Value = true;
                }

                // A null Value, or text other than true/false in any case, throws and is
                // swallowed, so the box renders unchecked.
                try
                {
                    if (bool.Parse(cell.Value.ToString()))
                        Append(" checked ");
                }
                catch
                {
                }

                Append(">");
                break;



            case ColumnType.Custom:
                Append(text);
                break;



            case ColumnType.HyperLink:
                StyleDefinition linkStyle = column.HyperlinkStyleRule;

                if (!column.AllowMultiLine && !fixMargin)
                    Append("<nobr>");

                Append("<a class='" + BuildStyleClass(linkStyle.Style, linkStyle.ClassName) + "' style='");
                WriteFormatRulesIfEmitted(linkStyle.Style);
                Append("' ");


                //attrbts
                if (cell.CustomObjectAttributes != "")
                    Append(" " + cell.CustomObjectAttributes + " ");

                Append("href=\"");

                var href = cell.Value;
                var tempHrefFormatted = href == null ? "" : href.ToString();
                // The script-scheme check runs before attribute encoding, and the encoded result
                // is what gets inserted into the format string.
                tempHrefFormatted = HttpUtility.HtmlAttributeEncode(ExcludeScriptAddress(tempHrefFormatted));

                // For example "details.aspx?id={0}" with value 7 gives details.aspx?id=7.
                if (column.HyperlinkFormatString != "")
                    Append(string.Format(column.HyperlinkFormatString, tempHrefFormatted));

                else
                    Append(tempHrefFormatted);


                Append("\" ");
                // The target is the enum member's name lowercased with a leading underscore;
                // UseBase writes no target.
                if (column.HyperlinkTarget != HyperlinkTarget.UseBase)
                {
                    Append("target='");
                    Append("_" + column.HyperlinkTarget.ToString().ToLower());
                    Append("'");
                }


                Append(">");


                if (column.HyperlinkDisplayText != "")
                    Append(column.HyperlinkDisplayText);

                else
                    Append(EncodeCellText(plainText, column.AllowMultiLine));


                Append("</a>");


                if (!column.AllowMultiLine && !fixMargin)
                    Append("</nobr>");

                break;
        }


        // Closes the container span under the same condition that opened it.
        if (!column.MaxHeight.IsEmpty || fixMargin)
            Append("</span>");
    }


    /// <summary>
    /// Called with plainText, so line breaks are still raw characters here.
    /// </summary>
    private string EncodeCellText(string text, bool multiLine)
    {
        // The "&nbsp;" placeholder set for empty cells is already markup and must not be encoded,
        // or it would show as literal text.
        if (text == "&nbsp;")
            return text;

        // The single-line path encodes the whole string, including any line-break characters.
        if (!multiLine)
            return EncodeHtmlText(text);

        // Uses the same separators, in the same order, as the multi-line <br> replacement; "\r\n"
        // is listed first so a CRLF is one split. Each line is encoded separately and joined with
        // <br>, keeping the breaks as markup.
        var lines = text.Split(new[] { "\r\n", "\n\r", "\n", "\r" }, StringSplitOptions.None);
        for (var i = 0; i < lines.Length; i++)
            lines[i] = EncodeHtmlText(lines[i]);

        return string.Join("<br>", lines);
    }


    private static string ExcludeScriptAddress(string address)
    {
        // Addresses with no colon, such as relative paths, are returned unchanged.
        if (address.IndexOf(':') < 0)
            return address;

        var head = new System.Text.StringBuilder();
        // The scheme is everything before the first colon, lowercased with whitespace and control
        // characters dropped, so " Java\tScript:x" reads as "javascript".
        foreach (var ch in address)
        {
            if (ch == ':')
                break;
            if (!char.IsWhiteSpace(ch) && !char.IsControl(ch))
                head.Append(char.ToLowerInvariant(ch));
        }

        var scheme = head.ToString();
        // These schemes make the link empty; any other scheme returns the original address, not
        // the normalized head.
        if (scheme == "javascript" || scheme == "vbscript" || scheme == "data")
            return "";

        return address;
    }
}
