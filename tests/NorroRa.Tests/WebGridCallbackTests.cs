using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>
	/// WebGrid (005) callbacks: a form field "wgr" posted to the served WebGrid page, answered by
	/// the grid's callback handler in place of the page.
	/// </summary>
	public class WebGridCallbackTests
	{
		private static readonly string SiteAddress = (Environment.GetEnvironmentVariable("NORRORA_SITE_URL") ?? "http://127.0.0.1:8080/").TrimEnd('/') + "/";

		/// <summary>One browser: an IE user agent and the session cookie kept between posts.</summary>
		private class Browser : WebClient
		{
			private string session = null;

			protected override WebRequest GetWebRequest(Uri address)
			{
				Headers[HttpRequestHeader.UserAgent] = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
				if (session != null)
					Headers[HttpRequestHeader.Cookie] = session;
				return base.GetWebRequest(address);
			}

			protected override WebResponse GetWebResponse(WebRequest request)
			{
				WebResponse response = base.GetWebResponse(request);
				string cookie = response.Headers["Set-Cookie"];
				if (cookie != null)
					session = cookie.Split(';')[0];
				return response;
			}

			/// <summary>Posts form fields to the page; values are url-encoded.</summary>
			public string Post(string page, params string[] fields)
			{
				string body = "";
				for (int i = 0; i < fields.Length; i += 2)
					body += (i > 0 ? "&" : "") + fields[i] + "=" + Uri.EscapeDataString(fields[i + 1]);
				Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				return UploadString(SiteAddress + page, body);
			}

			/// <summary>A callback as the client sends it: the request xml with "&lt;" written "$islt;".</summary>
			public string Callback(string page, string request)
			{
				return Post(page, "wgr", request.Replace("<", "$islt;"));
			}

			/// <summary>
			/// A callback that also posts the page's view state and the grid's client state
			/// (WebGrid1_VS), as the client does after the user has changed the layout.
			/// </summary>
			public string Callback(string page, string request, string clientState)
			{
				string html = DownloadString(SiteAddress + page);
				string viewState = Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
				return Post(page, "__VIEWSTATE", viewState, "wgr", request.Replace("<", "$islt;"), "WebGrid1_VS", clientState.Replace("<", "$islt;"));
			}
		}

		private static string Request(string action, string attributes = "", string body = "")
		{
			return "<request id=\"WebGrid1\" action=\"" + action + "\" tblName=\"Customers\" " + attributes + ">" + body + "</request>";
		}

		/// <summary>The client state of the customers grid: its two tables, with the given layout parts.</summary>
		private static string State(string columns = "", string groups = "", string sorts = "", string filters = "")
		{
			return "<norrora.webui.webgrid><tables><table name='Customers' isRootTable='True'><columns>" + columns + "</columns><groupColumns>" + groups
				+ "</groupColumns><sortColumns>" + sorts + "</sortColumns><filterColumns>" + filters + "</filterColumns></table>"
				+ "<table name='Orders' parentTblName='Customers' position='0'><columns/><groupColumns/><sortColumns/><filterColumns/></table></tables></norrora.webui.webgrid>";
		}

		private static string Cells(string reply)
		{
			return string.Join(",", Regex.Matches(reply, "<nobr>([^<]*)</nobr>").Cast<Match>().Select(m => m.Groups[1].Value));
		}

		// Loading data: the next rows, a group's rows, a child table's rows, the whole state and a
		// self-referencing row's children.
		[Fact]
		public void LoadingActionsReplyWithTheRequestedRows()
		{
			Browser browser = new Browser();
			string more = browser.Callback("WebGrid.aspx", Request("More", "startRow=\"1\" count=\"2\""));
			Assert.Contains("<endRow>3</endRow>", more);
			Assert.Equal("2,Bottom-Dollar,Tsawassen,3,Chop-suey,Bern", Cells(more));

			string group = browser.Callback("WebGrid.aspx?group=City", Request("LoadGroup", "position=\"1\" parentPos=\"\""));
			Assert.Contains("<count>1</count>", group);
			Assert.Equal("3,Chop-suey", Cells(group));

			string orders = browser.Callback("WebGrid.aspx", "<request id=\"WebGrid1\" action=\"ChildTableRefresh\" tblName=\"Orders\" subTblCount=\"1\"><childCollection>"
				+ "&lt;c>&lt;i>&lt;s>1_0_0;0&lt;/s>&lt;p>0&lt;/p>&lt;x/>&lt;g>0&lt;/g>&lt;r>Customers[0]&lt;/r>&lt;/i>&lt;/c></childCollection></request>");
			Assert.Contains("<htmlString_1_0_0_0>", orders);
			Assert.Equal("10,1,120.5,11,1,80", Cells(orders));

			string all = browser.Callback("WebGrid.aspx", Request("RefreshAll"));
			Assert.Contains("<table name='Customers' dataMember='Customers' isRootTable='True'", all);
			Assert.Contains("Chop-suey", all);

			string tree = browser.Callback("WebGrid.aspx?tree=1", "<request id=\"WebGrid1\" action=\"LoadSelfRefChild\" tblName=\"Staff\" parentValue=\"1\"></request>",
				"<norrora.webui.webgrid><tables><table name='Staff' isRootTable='True'><columns/><groupColumns/><sortColumns/><filterColumns/></table></tables>"
				+ "<Object pos='0' parentIndex='' tblName='Staff' type='Row' keyValue='1'/></norrora.webui.webgrid>");
			Assert.Contains("<totalRows>2</totalRows>", tree);
			Assert.Contains("Davolio", tree);
			Assert.Contains("Peacock", tree);
			Assert.DoesNotContain("Fuller", tree);
		}

		// Reshaping: the client state posted with the callback sorts, groups, filters and hides
		// columns before the table is rendered again.
		[Fact]
		public void ReshapingActionsFollowTheClientState()
		{
			Browser browser = new Browser();
			string sorted = browser.Callback("WebGrid.aspx", Request("ColumnSort"), State(sorts: "<sort columnName='Name' sortOrder='Descending'/>"));
			Assert.Equal("3,Chop-suey,Bern,2,Bottom-Dollar,Tsawassen,1,Alfreds,Berlin", Cells(sorted));

			string grouped = browser.Callback("WebGrid.aspx", Request("Group"), State(groups: "<group columnName='City' sortOrder='Descending'/>"));
			Assert.Contains("<colHtmlString><![CDATA[<div", grouped);
			Assert.True(grouped.IndexOf("City: Tsawassen") < grouped.IndexOf("City: Bern") && grouped.IndexOf("City: Bern") < grouped.IndexOf("City: Berlin"));

			string changed = browser.Callback("WebGrid.aspx?group=City", Request("ChangeGroup"), State(groups: "<group columnName='Name' sortOrder='Ascending'/>"));
			Assert.Contains("Name: Alfreds", changed);
			Assert.DoesNotContain("City: Berlin", changed);

			string ungrouped = browser.Callback("WebGrid.aspx?group=City", Request("Ungroup"), State(sorts: "<sort columnName='Name' sortOrder='Ascending'/>"));
			Assert.DoesNotContain("type='GroupHeader'", ungrouped);
			Assert.Equal("1,Alfreds,Berlin,2,Bottom-Dollar,Tsawassen,3,Chop-suey,Bern", Cells(ungrouped));

			string filtered = browser.Callback("WebGrid.aspx", Request("ColumnFilter"), State(filters: "<filter columnName='City' filterType='1'><filterText>Bern</filterText></filter>"));
			Assert.Equal("3,Chop-suey,Bern", Cells(filtered));

			string hidden = browser.Callback("WebGrid.aspx", Request("ColumnChange"), State(columns: "<column name='City' visible='False'/>"));
			Assert.Equal("1,Alfreds,2,Bottom-Dollar,3,Chop-suey", Cells(hidden));
		}

		// Editing: each row action raises its event with the row's values; the page's handlers
		// change the session's data or refuse with an error.
		[Fact]
		public void RowEditsChangeThePagesDataOrReplyWithTheHandlersError()
		{
			Browser browser = new Browser();
			string row = "&lt;row>&lt;cell colName=\"CustomerID\" modified=\"true\">&lt;text>4&lt;/text>&lt;value>4&lt;/value>&lt;/cell>"
				+ "&lt;cell colName=\"Name\" modified=\"true\">&lt;text>{0}&lt;/text>&lt;value>{0}&lt;/value>&lt;/cell>&lt;/row>";
			string added = browser.Callback("WebGrid.aspx", Request("AddRow", "", "<newRowData>" + string.Format(row, "Du monde") + "</newRowData>"));
			Assert.Contains("<status>Ok</status>", added);
			Assert.Contains("<nobr>Du monde</nobr>", added);

			string update = "&lt;row keyValue=\"2\">&lt;cell colName=\"City\" modified=\"true\">&lt;text>Vancouver&lt;/text>&lt;value>Vancouver&lt;/value>&lt;/cell>&lt;/row>";
			string updated = browser.Callback("WebGrid.aspx", Request("UpdateRow", "position=\"1\" parentPos=\"\"", "<RowData>" + update + "</RowData>"));
			Assert.Contains("<keyValue>2</keyValue>", updated);
			Assert.Equal("2,Bottom-Dollar,Vancouver", Cells(updated));

			string deleted = browser.Callback("WebGrid.aspx", Request("DeleteRow", "position=\"2\" parentPos=\"\" keyValue=\"3\""));
			Assert.Contains("<status>Ok</status>", deleted);
			string refused = browser.Callback("WebGrid.aspx", Request("DeleteRow", "position=\"0\" parentPos=\"\" keyValue=\"1\""));
			Assert.Contains("<status>Error</status><error>Alfreds has orders and stays.</error>", refused);
			string noName = browser.Callback("WebGrid.aspx", Request("AddRow", "", "<newRowData>" + string.Format(row.Replace(">4&", ">5&"), "") + "</newRowData>"));
			Assert.Contains("<status>Error</status><error>A customer needs a name.</error>", noName);

			// The session's data now holds the added and updated rows and lacks the deleted one.
			Assert.Equal("1,Alfreds,Berlin,2,Bottom-Dollar,Vancouver,4,Du monde,&nbsp;", Cells(browser.Callback("WebGrid.aspx", Request("More", "startRow=\"0\" count=\"9\""))));
		}

		// Custom data and button clicks, by callback and by full postback; the server's queued
		// client-side actions come back in the reply.
		[Fact]
		public void CustomAndButtonClickRaiseTheirHandlers()
		{
			Browser browser = new Browser();
			string custom = browser.Callback("WebGrid.aspx", Request("Custom"));
			Assert.Contains("<customData><![CDATA[3 rows in Customers]]></customData>", custom);

			string click = browser.Callback("WebGrid.aspx", Request("ButtonClick", "colName=\"Details\" keyValue=\"2\""));
			Assert.Contains("<status>Ok</status><clientScripts><![CDATA[alert(\"Clicked Details of 2\");]]>", click);

			string html = browser.DownloadString(SiteAddress + "WebGrid.aspx");
			string viewState = Regex.Match(html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
			string page = browser.Post("WebGrid.aspx", "__VIEWSTATE", viewState, "__EVENTTARGET", "WebGrid1", "__EVENTARGUMENT", "ButtonClick:\u0003Customers\u0003Details\u00033");
			Assert.Contains(">Clicked Details of 3</span>", page);
		}

		// A request for another grid leaves the page to render; an unknown action writes no reply.
		[Fact]
		public void OtherGridsAndUnknownActionsGetNoReply()
		{
			Browser browser = new Browser();
			Assert.Contains("Unlicensed version", browser.Callback("WebGrid.aspx", "<request id=\"OtherGrid\" action=\"Refresh\" tblName=\"Customers\"></request>"));
			Assert.Equal("", browser.Callback("WebGrid.aspx", Request("Unknown")));
		}
	}
}
