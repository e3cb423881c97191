<%@ Page Language="C#" %>
<%@ Register TagPrefix="sl" Namespace="NorroRa.Samples" %>
<!DOCTYPE html>
<html>
<head><title>ISSilverlightControl sample</title></head>
<body>
  <h1>ISSilverlightControl sample</h1>
  <h2>Whole XAML file</h2>
  <sl:SilverlightBanner ID="Banner1" runat="server" XamlFile="~/Banner.xaml" CustomFontSource="~/fonts/Banner.zip">
    <TextFont FontFamily="Arial" FontSize="12" FontWeight="Bold">
      <Foreground Mode="SolidColorBrush"><SolidColorBrush Color="#80FF0000" Opacity="0.5" /></Foreground>
    </TextFont>
    <Padding All="4" />
    <Background Mode="LinearGradientBrush">
      <LinearGradientBrush GradientStops="#FF0000FF 0, #FFFFFFFF 1"><EndPoint X="0" Y="1" /></LinearGradientBrush>
    </Background>
  </sl:SilverlightBanner>
  <h2>One element of it (TextBlock), owner defaults</h2>
  <sl:SilverlightBanner ID="Banner2" runat="server" XamlFile="~/Banner.xaml" XamlElement="TextBlock" />
</body>
</html>
