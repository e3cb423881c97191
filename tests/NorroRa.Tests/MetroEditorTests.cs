using System;
using System.Collections.Generic;
using System.Linq;
using NorroRa.WebUI.WebGrid.Chart;
using NorroRa.WebUI.WebGrid.Editor.Metro;
using Xunit;

namespace NorroRa.Tests
{
	/// <summary>
	/// The part of the Metro editor (011) that runs under Mono: its view models' enum lists and the
	/// models' error bookkeeping. (EditorInitializer and the views hold WPF types, which Mono can't load.)
	/// </summary>
	public class MetroEditorTests
	{
		private class Item : NameValueItem
		{
		}

		[Fact]
		public void EnumListsShowEachValueOnceEvenWhenItHasTwoNames()
		{
			List<object> types = new EnumDataProvider<ChartType>().Data.Cast<object>().ToList();

			Assert.Equal(Enum.GetValues(typeof(ChartType)).Cast<object>().Distinct().Count(), types.Count);
			Assert.Contains((object)ChartType.Area2D, types);
		}

		[Fact]
		public void ErrorsAreKeptPerPropertyAndClearingAllNotifiesEach()
		{
			Item item = new Item();
			List<string> changed = new List<string>();
			item.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

			item.SetError("Name", "required");
			item.SetError("Name", "too long");
			item.SetError("Value", "not a number");
			Assert.Equal("too long", item["Name"]);
			Assert.Equal(string.Empty, item["Other"]);
			Assert.True(item.HasErrors);

			changed.Clear();
			item.ClearAllErrors();
			Assert.False(item.HasErrors);
			Assert.Equal(new[] { "Name", "Value" }, changed.OrderBy(n => n).ToArray());
		}
	}
}
