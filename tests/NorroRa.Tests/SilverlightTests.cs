using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Runtime.Serialization;
using NorroRa.WebUI.Silverlight;
using NorroRa.WebUI.Silverlight.Utility;
using Xunit;

namespace NorroRa.Tests
{
	public class SilverlightTests
	{
		/// <summary>
		/// BinaryFormatter rebuilds an object that serializes itself through its (info, context)
		/// constructor. This one passes straight to the base.
		/// </summary>
		[Serializable]
		private class TestSilverlightControl : ISSilverlightControl
		{
			public TestSilverlightControl()
			{
			}

			protected TestSilverlightControl(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		private static bool ShouldSerialize(object owner, string property)
		{
			// Throws if the owner has no property of that name.
			return TypeDescriptor.GetProperties(owner)[property].ShouldSerializeValue(owner);
		}

		[Fact]
		public void SitePageParsesInnerPropertiesAndReadsXaml()
		{
			// NORRORA_SITE_URL overrides the local default. The trailing slash is trimmed, so
			// exactly one slash joins the page name.
			string url = (Environment.GetEnvironmentVariable("NORRORA_SITE_URL") ?? "http://127.0.0.1:8080/").TrimEnd('/') + "/Silverlight.aspx";
			string html = WebUtility.HtmlDecode(new WebClient().DownloadString(url));
			Assert.Contains("Font: Arial 12 Bold", html);
			Assert.Contains("Foreground: SolidColorBrush #80FF0000 opacity 0.5", html);
			Assert.Contains("Padding: 4 4 4 4", html);
			Assert.Contains("Background: LinearGradientBrush #FF0000FF 0, #FFFFFFFF 1 from 0,0.5 to 0,1", html);
			Assert.Contains("CustomFontSource: ~/fonts/Banner.zip", html);
			Assert.Contains("<Canvas xmlns=", html);
			Assert.Contains("Font: Verdana 18 Normal", html);
			Assert.Contains("Foreground: SolidColorBrush #FFFFFFFF opacity 1", html);
			Assert.Contains("<TextBlock Canvas.Left=\"10\" Canvas.Top=\"10\" Text=\"NorroRa WebUI\" xmlns=", html);
		}

		[Fact]
		public void ValueTypesAndControlSurviveBinaryRoundTripWithOwnerDefaults()
		{
			ISFont font = new ISFont();
			// Defaults are Verdana 18. After the round trip, values left at their defaults must
			// still report nothing to serialize, while the changed X must.
			ISFont.InitializeDefaultValue(SilverlightFont.Verdana, 18d, font, false);
			font.FontSize = 12d;
			font.Foreground.Mode = BrushMode.RadialGradientBrush;
			font.Foreground.RadialGradientBrush.Center.X = 0.2F;
			ISFont fontCopy = BinaryRoundTrip.Copy(font);
			Assert.Equal(12d, fontCopy.FontSize);
			Assert.Equal(BrushMode.RadialGradientBrush, fontCopy.Foreground.Mode);
			Assert.Equal(0.2F, fontCopy.Foreground.RadialGradientBrush.Center.X);
			Assert.Equal(0.5F, fontCopy.Foreground.RadialGradientBrush.Center.Y);
			Assert.Equal(Color.White, fontCopy.Foreground.SolidColorBrush.Color);
			Assert.False(ShouldSerialize(fontCopy.Foreground.SolidColorBrush, "Color"));
			Assert.True(ShouldSerialize(fontCopy.Foreground.RadialGradientBrush.Center, "X"));
			Assert.False(ShouldSerialize(fontCopy.Foreground.RadialGradientBrush.Center, "Y"));

			ISPadding padding = BinaryRoundTrip.Copy(new ISPadding(1, 2, 3, 4));
			Assert.Equal(new float[] { 1, 2, 3, 4 }, new[] { padding.Left, padding.Top, padding.Right, padding.Bottom });

			TestSilverlightControl control = new TestSilverlightControl();
			control.CustomFontSource = "~/fonts/a.ttf";
			Assert.Equal("~/fonts/a.ttf", BinaryRoundTrip.Copy(control).CustomFontSource);
		}

		[Fact]
		public void BrushPointsStartAtTheirDefaultsAndResetToThem()
		{
			ISLinearGradientBrush linear = new ISLinearGradientBrush();
			Assert.Equal(new ISPoint(0F, 0.5F), linear.StartPoint);
			Assert.Equal(new ISPoint(1F, 0.5F), linear.EndPoint);
			// An EndPoint at its default (1, 0.5) counts as empty.
			Assert.True(linear.EndPoint.IsEmpty());
			linear.EndPoint.X = 0.25F;
			Assert.False(linear.EndPoint.IsEmpty());
			Assert.True(ShouldSerialize(linear.EndPoint, "X"));
			linear.EndPoint.Reset();
			Assert.Equal(new ISPoint(1F, 0.5F), linear.EndPoint);
		}

		[Fact]
		public void UnevenPaddingAndAZeroPointArePersisted()
		{
			ISPadding padding = new ISPadding(0, 2, 3, 4);
			// Unequal sides leave no single All value to persist.
			Assert.False(ShouldSerialize(padding, "All"));
			ISLinearGradientBrush linear = new ISLinearGradientBrush();
			linear.StartPoint.Y = 0F;
			// Zero differs from the 0.5 default, so a point set to zero still counts as set.
			Assert.False(linear.StartPoint.IsEmpty());
		}

		[Fact]
		public void ConvertersReadSilverlightColoursAndPoints()
		{
			Color color = (Color)new ISColorConverter().ConvertFromInvariantString("#80FF0000");
			Assert.Equal(Color.FromArgb(128, 255, 0, 0), color);
			Assert.Equal(Color.Red, new ISColorConverter().ConvertFromInvariantString("Red"));
			Assert.Equal(new ISPoint(1F, 0.5F), new ISPointConverter().ConvertFromInvariantString("1, 0.5"));
		}
	}
}
