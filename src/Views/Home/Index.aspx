<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="System.Web.Mvc.Html" %>
<!DOCTYPE html>
<html>
<head><title>Messages</title></head>
<body>
    <ul>
    <% foreach (string message in (IEnumerable)Model) { %>
        <li><%: message %></li>
    <% } %>
    </ul>
    <% using (Html.BeginForm()) { %>
        <input type="text" name="message" />
        <input type="submit" value="Add" />
    <% } %>
</body>
</html>
