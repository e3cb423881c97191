// Stand-in for MSHTML's document object (mshtml.HTMLDocumentClass and its element classes): it
// parses a page's HTML into elements held in memory, so the elements and scripts of the page can be
// read, added to and written back as HTML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace mshtml
{
	/// <summary>
	/// MSHTML always builds an html element for a page; this stub only holds the tags written in
	/// the source, so documentElement below falls back to the #document root when there is none.
	/// </summary>
	public class HTMLDocumentClass : IHTMLDocument2, IHTMLDocument3
	{
		private static readonly Regex Token = new Regex(
			@"\G(?:(?<comment><!--.*?-->|<%.*?%>|<![^>]*>)" +
			@"|<(?<raw>script|style)\b(?<attrs>[^>]*)>(?<text>.*?)</\k<raw>\s*>" +
			@"|</(?<close>[A-Za-z][\w:.-]*)\s*>" +
			@"|<(?<open>[A-Za-z][\w:.-]*)(?<attrs>(?:""[^""]*""|'[^']*'|[^'"">])*?)(?<self>/?)>" +
			@"|(?<plain>[^<]+|<))",
			RegexOptions.Singleline | RegexOptions.IgnoreCase);
		private static readonly Regex Attribute = new Regex(@"([^\s=/]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");
		internal static readonly string[] VoidTags = { "area", "base", "br", "col", "hr", "img", "input", "link", "meta", "param" };

		private readonly HTMLElementClass root;
		private readonly HTMLWindowClass window;

		public HTMLDocumentClass(string html)
		{
			this.window = new HTMLWindowClass(this);
			this.root = new HTMLElementClass(this, "#document");
			Parse(html, this.root);
		}

		public IHTMLWindow2 parentWindow { get { return this.window; } }

		public IHTMLElement documentElement
		{
			get
			{
				IHTMLElementCollection html = getElementsByTagName("html");
				return html.length > 0 ? (IHTMLElement)html.item(0, 0) : this.root;
			}
		}

		public IHTMLElement createElement(string eTag)
		{
			return HTMLElementClass.Create(this, eTag);
		}

		public IHTMLElementCollection getElementsByTagName(string v)
		{
			List<HTMLElementClass> found = new List<HTMLElementClass>();
			this.root.CollectByTag(v, found);
			return new HTMLElementCollectionClass(found);
		}

		/// <summary>The whole page as HTML, with every change made through the elements.</summary>
		public override string ToString()
		{
			return this.root.innerHTML;
		}

		/// <summary>Reads HTML into the children of parent; unclosed elements end with their parent.</summary>
		internal void Parse(string html, HTMLElementClass parent)
		{
			HTMLElementClass current = parent;
			int pos = 0;
			while (pos < html.Length)
			{
				Match m = Token.Match(html, pos);
				pos += m.Length;
				if (m.Groups["raw"].Success)
				{
					HTMLElementClass raw = HTMLElementClass.Create(this, m.Groups["raw"].Value);
					ReadAttributes(m.Groups["attrs"].Value, raw);
					raw.Children.Add(m.Groups["text"].Value);
					current.Add(raw);
				}
				else if (m.Groups["open"].Success)
				{
					HTMLElementClass element = HTMLElementClass.Create(this, m.Groups["open"].Value);
					ReadAttributes(m.Groups["attrs"].Value, element);
					current.Add(element);
					if (m.Groups["self"].Value.Length == 0 && Array.IndexOf(VoidTags, element.tagName.ToLowerInvariant()) < 0)
						current = element;
					else
						element.SelfClosed = m.Groups["self"].Value.Length > 0;
				}
				else if (m.Groups["close"].Success)
				{
					for (HTMLElementClass e = current; e != parent; e = e.Parent)
					{
						if (string.Equals(e.tagName, m.Groups["close"].Value, StringComparison.OrdinalIgnoreCase))
						{
							current = e.Parent;
							break;
						}
					}
				}
				else
				{
					current.Children.Add(m.Value);
				}
			}
		}

		private static void ReadAttributes(string text, HTMLElementClass element)
		{
			foreach (Match a in Attribute.Matches(text))
			{
				string value = a.Groups[2].Success ? a.Groups[2].Value : a.Groups[3].Success ? a.Groups[3].Value : a.Groups[4].Success ? a.Groups[4].Value : null;
				element.Attributes.Add(new KeyValuePair<string, string>(a.Groups[1].Value, value));
			}
		}
	}

	public class HTMLWindowClass : IHTMLWindow2
	{
		private readonly HTMLDocumentClass doc;
		public HTMLWindowClass(HTMLDocumentClass doc) { this.doc = doc; }
		public IHTMLDocument2 document { get { return this.doc; } }
	}

	public class HTMLElementCollectionClass : IHTMLElementCollection
	{
		private readonly List<HTMLElementClass> items;
		public HTMLElementCollectionClass(List<HTMLElementClass> items) { this.items = items; }
		public int length { get { return this.items.Count; } }

		/// <summary>A number picks by position; a string picks the element of that id or name.</summary>
		public object item(object name, object index)
		{
			if (name is int)
				return (int)name < this.items.Count ? this.items[(int)name] : null;
			foreach (HTMLElementClass e in this.items)
			{
				if (Equals(e.getAttribute("id", 0), name) || Equals(e.getAttribute("name", 0), name))
					return e;
			}
			return null;
		}

		public IEnumerator GetEnumerator() { return this.items.GetEnumerator(); }
	}

	public class HTMLElementClass : IHTMLElement
	{
		private readonly HTMLDocumentClass doc;
		private readonly string tag;
		internal readonly List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();
		/// <summary>Each child is an element or a piece of raw text (a string).</summary>
		internal readonly List<object> Children = new List<object>();
		internal HTMLElementClass Parent;
		internal bool SelfClosed;

		public HTMLElementClass(HTMLDocumentClass doc, string tag)
		{
			this.doc = doc;
			this.tag = tag;
		}

		internal static HTMLElementClass Create(HTMLDocumentClass doc, string tag)
		{
			switch (tag.ToLowerInvariant())
			{
				case "head": return new HTMLHeadElementClass(doc, tag);
				case "script": return new HTMLScriptElementClass(doc, tag);
				default: return new HTMLElementClass(doc, tag);
			}
		}

		public object document { get { return this.doc; } }
		/// <summary>
		/// The tag keeps the case written in the source, whereas MSHTML gives HTML tag names in
		/// upper case.
		/// </summary>
		public string tagName { get { return this.tag; } }

		private bool IsRaw
		{
			get { string t = this.tag.ToLowerInvariant(); return t == "script" || t == "style"; }
		}

		public string innerHTML
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (object child in this.Children)
					sb.Append(child is HTMLElementClass ? ((HTMLElementClass)child).outerHTML : (string)child);
				return sb.ToString();
			}
			set
			{
				this.Children.Clear();
				if (this.IsRaw)
					this.Children.Add(value ?? "");
				else
					this.doc.Parse(value ?? "", this);
			}
		}

		public string outerHTML
		{
			get
			{
				StringBuilder sb = new StringBuilder("<" + this.tag);
				foreach (KeyValuePair<string, string> a in this.Attributes)
					sb.Append(a.Value == null ? " " + a.Key : " " + a.Key + "=\"" + a.Value + "\"");
				if (this.SelfClosed)
					return sb.Append(" />").ToString();
				sb.Append(">");
				if (this.Children.Count == 0 && !this.IsRaw && Array.IndexOf(HTMLDocumentClass.VoidTags, this.tag.ToLowerInvariant()) >= 0)
					return sb.ToString();
				return sb.Append(this.innerHTML).Append("</" + this.tag + ">").ToString();
			}
		}

		public object getAttribute(string strAttributeName, int lFlags)
		{
			foreach (KeyValuePair<string, string> a in this.Attributes)
			{
				if (string.Equals(a.Key, strAttributeName, StringComparison.OrdinalIgnoreCase))
					return a.Value ?? "";
			}
			return null;
		}

		public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
		{
			for (int i = 0; i < this.Attributes.Count; i++)
			{
				if (string.Equals(this.Attributes[i].Key, strAttributeName, StringComparison.OrdinalIgnoreCase))
				{
					this.Attributes[i] = new KeyValuePair<string, string>(this.Attributes[i].Key, Convert.ToString(AttributeValue));
					return;
				}
			}
			this.Attributes.Add(new KeyValuePair<string, string>(strAttributeName, Convert.ToString(AttributeValue)));
		}

		/// <summary>The late-bound form (lFlags left out), as scripting callers use it.</summary>
		public void setAttribute(string strAttributeName, object AttributeValue)
		{
			setAttribute(strAttributeName, AttributeValue, 1);
		}

		/// <summary>
		/// Only elements can be appended here: a text node, which MSHTML accepts, fails on the
		/// cast.
		/// </summary>
		public object appendChild(object newChild)
		{
			this.Add((HTMLElementClass)newChild);
			return newChild;
		}

		internal void Add(HTMLElementClass child)
		{
			if (child.Parent != null)
				child.Parent.Children.Remove(child);
			child.Parent = this;
			this.Children.Add(child);
		}

		internal void CollectByTag(string name, List<HTMLElementClass> found)
		{
			foreach (object child in this.Children)
			{
				HTMLElementClass e = child as HTMLElementClass;
				if (e == null)
					continue;
				if (string.Equals(e.tag, name, StringComparison.OrdinalIgnoreCase))
					found.Add(e);
				e.CollectByTag(name, found);
			}
		}
	}

	public class HTMLHeadElementClass : HTMLElementClass, IHTMLHeadElement
	{
		public HTMLHeadElementClass(HTMLDocumentClass doc, string tag) : base(doc, tag) { }
	}

	public class HTMLScriptElementClass : HTMLElementClass, IHTMLScriptElement
	{
		public HTMLScriptElementClass(HTMLDocumentClass doc, string tag) : base(doc, tag) { }

		public string type
		{
			get { return (string)getAttribute("type", 0); }
			set { setAttribute("type", value, 1); }
		}

		public string src
		{
			get { return (string)getAttribute("src", 0); }
			set { setAttribute("src", value, 1); }
		}

		public string text
		{
			get { return this.innerHTML; }
			set { this.innerHTML = value; }
		}
	}
}
