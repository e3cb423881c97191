/*
 * Carries a custom aggregate request: the column, its rows and the aggregate mode text, all fixed
 * by the internal constructor. AggregateResult is the only settable member and stays null until a
 * handler assigns it.
 */
using System;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Summary description for CustomAggregateArgs.
	/// </summary>
	public class CustomAggregateArgs : BaseEventArgs
	{
		private	WebGridColumn			column = null;
		private	WebGridRowCollection	rows = null;
		private object					aggregateResult = null;
		private string					columnAggregateMode = "";

		internal CustomAggregateArgs(WebGridColumn column,
									WebGridRowCollection rows,
									string type)
		{
			this.column = column;
			this.rows = rows;
			this.columnAggregateMode = type;
		}

		public WebGridColumn Column
		{
			get
			{
				return this.column;
			}
		}

		public WebGridRowCollection Rows
		{
			get
			{
				return this.rows;
			}
		}

		public string Type
		{
			get
			{
				return this.columnAggregateMode;
			}
		}

		public object AggregateResult
		{
			get
			{
				return this.aggregateResult;
			}
			set
			{
				this.aggregateResult = value;
			}
		}
	}
}
