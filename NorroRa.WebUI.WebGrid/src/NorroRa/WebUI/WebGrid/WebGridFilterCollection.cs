/*
 * Keeps an ordered list of grid filters and turns them into one row-filter expression for the
 * grid's table. Filters are added either as instances or by name. Add stamps each filter's Index
 * with its list position and links it to the table passed to CorrectRefs. GetFilterExpression
 * returns the advanced expression when one is set, and otherwise joins the expressions built by
 * each filter's column with " and ". Clear also blanks each filter's column filter settings, and
 * ISerializable support writes the filters keyed by position.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebGrid;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace NorroRa.WebUI.WebGrid
{
  [Serializable()]
  public class WebGridFilterCollection : ISCollectionBase, ISerializable, System.Collections.IEnumerable
  {
    public WebGridFilterCollection()
    {
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return new FilterEnumerator(this);
    }

    public override bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    internal WebGrid ParentGrid = null;

    private WebGridTable _Table = null;

    [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public WebGridTable Table
    {
      get
      {
        return _Table; 
      }
    }

    /// <summary>
    /// Only stores the table; filters already in the list keep the table they had, and only later
    /// calls to Add attach this one.
    /// </summary>
    internal void CorrectRefs(WebGridTable Table)
    {
      _Table = Table;
    }

    // indexer of the collection
    public WebGridFilter this[int index] 
    {
      get 
      {
        // Positions that are negative or past the end return null rather than throwing.
        if (index >= this.Count || index < 0)
          return null;
        else
          return (WebGridFilter)List[index];
      }
    }

    internal string filterExpressionText = "";

    [DefaultValue("")]
    [NotifyParentProperty(true)]
      [Description("Gets or sets the advanced filter expression.")]
    public string AdvancedFilterExpression
    {
      get
      {
        return filterExpressionText;
      }
      set
      {
        filterExpressionText = value;
      }
    }

    public WebGridFilter GetNamedItem(string name)
    {
      int i;
      // Linear scan that stops at the first filter whose Name matches; when none matches, i ends
      // equal to Count and null is returned.
      for (i = 0; i < this.Count && this[i].Name != name; i++)
      {
      }
      if (i == this.Count || i < 0)
        return null;
      else
        return (WebGridFilter)List[i];
    }
    
    public virtual int Add(WebGridFilter WebGridFilter)
    {
      WebGridFilter _WebGridFilter = WebGridFilter;
      // A filter instance already in the list is refused with -1, so one object is not listed
      // twice; equal names are not checked here.
      if (IndexOf(_WebGridFilter) == -1)
      {
        int iRetValue = base.ItemAdd(WebGridFilter);
        // Index records the position ItemAdd reported, e.g. 2 for the third filter; Insert and
        // Remove do not renumber it.
        WebGridFilter.Index = iRetValue;
        if (_Table != null)
          WebGridFilter.table = _Table;
        return iRetValue;
      }
      return -1;
    }

    public WebGridFilterCollection CopyFrom(WebGridFilterCollection passIn)
    {
      // Clearing first also resets FilterText and FilterType on the columns of the filters being
      // dropped.
      this.Clear();

      System.Collections.IEnumerator myEnumerator = passIn.GetEnumerator();
      while (myEnumerator.MoveNext())
      {
        WebGridFilter mySource = (WebGridFilter)myEnumerator.Current;
        // Each source filter is copied into a new object, so the two collections share no filter
        // instances, and Add renumbers Index by the new position.
        WebGridFilter webgridFilter = new WebGridFilter();
        WebGridFilter myClone = webgridFilter;
        myClone.CopyFrom(mySource);

        this.Add(webgridFilter);
      }
      return this;
    }

    public int Add(string name)
    {
      // Adds only when no filter has this name, and returns -1 otherwise, the same value Add uses
      // for a refusal.
      if (GetNamedItem(name) == null)
      {
        WebGridFilter webgridFilter = new WebGridFilter();
        webgridFilter.Name = name;
        return Add(webgridFilter);
      }
      return -1;
    }

    public void Insert(int index, WebGridFilter WebGridFilter)
    {
      base.ItemInsert(index, WebGridFilter);
    }

    public void Remove(WebGridFilter WebGridFilter)
    {
      base.ItemRemove(WebGridFilter);
    }

    protected void RemoveItemAt(int index)
    {
      base.ItemRemove(index);
    }

    public void Clear()
    {
      // Before removal, each filter's column loses its filter text and type, so the grid stops
      // filtering on those columns.
      foreach (WebGridFilter webGridFilter in this.List)
      {
        webGridFilter.Column.FilterText = "";
        webGridFilter.Column.FilterType = ColumnFilterType.NotSet;
      }

      base.ItemClear();
    }

    public void SortByIndex()
    {
      int i;
      // Moves the filter with the smallest Index among the remaining ones into position i, one
      // slot at a time, so gaps in the stored Index values are tolerated.
      for (i = 0; i < this.List.Count; i++)
      {
        WebGridFilter webgridFilter = this[i];
        for (int j = i + 1; j < this.List.Count; j++)
          if (this[j].Index < webgridFilter.Index)
            webgridFilter = this[j];
        WebGridFilter item = webgridFilter;
        // The chosen filter is removed and reinserted at i; e.g. Index values 5, 2, 9 become 2, 5,
        // 9 once the first pass moves 2 to the front.
        RemoveItemAt(IndexOf(item));
        this.Insert(i, item);
      }
    }

    /// <summary>
    /// Matches on the stored Index property, not the list position, and returns the first hit or
    /// null.
    /// </summary>
    internal WebGridFilter FindByIndex(int index)
    {
      int i;
      for (i = 0; i < this.List.Count; i++)
      {
        WebGridFilter iTemp = this[i];
        int _iTempIndex = iTemp.Index;
        if (_iTempIndex == index)
          return iTemp;
      }      
      return null;
    }

    internal int IndexOf(WebGridFilter UserFormat)
    {
      return List.IndexOf(UserFormat);	
    }

    public string GetFilterExpression()
    {
      // A non-empty advanced expression overrides the per-filter expressions completely.
      if (filterExpressionText != "")
        return filterExpressionText;
      else if (this.Count > 0)
      {
        string strRetValue = "";
        foreach (WebGridFilter WebGridFilter in this)
        {
          string strTemp = WebGridFilter.Column.buildColumnSelectContent(false);
          // Filters whose column builds an empty expression are skipped, so parts "A", "" and "B"
          // join to "A and B" without a dangling "and".
          if (strTemp != "")
          {
            if (strRetValue != "")
              strRetValue += " and ";
            strRetValue += strTemp;
          }
        }
        return strRetValue;
      }
      return "";
    }

    private class FilterEnumerator : System.Collections.IEnumerator
    {
      /// <summary>
      /// Reads through the collection's indexer on every step, so it walks the live list rather
      /// than a snapshot.
      /// </summary>
      public FilterEnumerator(WebGridFilterCollection _WebGridFilter)
      {
        _Source = _WebGridFilter;
        _index = -1;
      }

      public bool MoveNext()
      {
        _index++;
        if (_index >= _Source.Count)
          return false;
        else
          return true;
      }

      public object Current
      {
        get
        {
          // After MoveNext has returned false, Current gives null instead of throwing.
          if (_index >= _Source.Count)
            return null;
          else
            return _Source[_index];
        }
      }

      public void Reset()
      {
        _index = -1;
      }

      private WebGridFilterCollection _Source;
      private int _index;
    }
    private WebGridFilterCollection(SerializationInfo info, StreamingContext context)
		{
			foreach( SerializationEntry entry in info )
			{
				// Only entries typed as WebGridFilter are added, so the "Count" entry written
				// below is skipped; filters go through Add and get their Index by arrival order.
				if( entry.ObjectType == typeof(WebGridFilter) )
					Add( (WebGridFilter) entry.Value );
			}
		}
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
      info.AssemblyName = "NorroRa.WebUI.WebGrid";
      // After a Count entry, filters are keyed by their position as text: "0", "1" and so on.
      info.AddValue( "Count", Count );
			for( int i = 0 ; i < Count ; i++ )
				info.AddValue( i.ToString(), this[i] );
		}
  }
}
