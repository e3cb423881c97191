namespace NorroRa.WebUI.WebCombo
{
	using System;
	using System.Collections.Specialized;

	/// <summary>
	/// The texts the WebCombo shows: text by name.
	/// </summary>
	[Serializable]
	public class TextSet
	{
		private readonly NameValueCollection _Texts = new NameValueCollection();

		/// <summary>
		/// The named text, or null when none is set.
		/// </summary>
		public string this[string name]
		{
			get { return _Texts[name]; }
			set { _Texts[name] = value; }
		}

		public void CopyFrom(TextSet objSource)
		{
			_Texts.Clear();
			_Texts.Add(objSource._Texts);
		}

		internal bool isTextSetSet()
		{
			foreach (string name in _Texts)
			{
				if (!string.IsNullOrEmpty(_Texts[name]))
					return true;
			}
			return false;
		}

		public override string ToString()
		{
			return "";
		}
	}
}
