// Stand-in for the MSHTML interop interfaces (namespace mshtml) that NorroRa.WebUI.Design calls:
// only the members its callers use. HTMLDocumentClass in this folder implements them.
using System.Collections;

namespace mshtml
{
	public interface IHTMLElement
	{
		object document { get; }
		string tagName { get; }
		string innerHTML { get; set; }
		string outerHTML { get; }
		object getAttribute(string strAttributeName, int lFlags);
		void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
	}

	public interface IHTMLElementCollection : IEnumerable
	{
		int length { get; }
		object item(object name, object index);
	}

	public interface IHTMLWindow2
	{
		IHTMLDocument2 document { get; }
	}

	public interface IHTMLDocument2
	{
		IHTMLWindow2 parentWindow { get; }
		IHTMLElement createElement(string eTag);
	}

	public interface IHTMLDocument3
	{
		IHTMLElement documentElement { get; }
		IHTMLElementCollection getElementsByTagName(string v);
	}

	public interface IHTMLHeadElement
	{
	}

	public interface IHTMLScriptElement
	{
		string type { get; set; }
		string text { get; set; }
		string src { get; set; }
	}
}
