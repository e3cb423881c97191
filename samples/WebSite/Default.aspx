<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>NorroRa WebUI samples</title></head>
<body>
  <h1>NorroRa WebUI samples</h1>
  <ul>
<% foreach (string page in System.IO.Directory.GetFiles(Server.MapPath("~/"), "*.aspx")) {
     string name = System.IO.Path.GetFileName(page);
     if (name != "Default.aspx") { %>
    <li><a href="<%= name %>"><%= name %></a></li>
<% } } %>
  </ul>
</body>
</html>
