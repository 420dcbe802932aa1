<%@ Page Language="C#" AutoEventWireup="true" Inherits="TimeServices._Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Time</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server">
            <Services>
                <asp:ServiceReference Path="TimeService.svc" />
            </Services>
        </asp:ScriptManager>
        <div id="time"></div>
        <script type="text/javascript">
            function pageLoad() {
                TimeServices.ITimeService.GetTime(function (result) {
                    document.getElementById("time").innerHTML = result;
                });
            }
        </script>
    </form>
</body>
</html>
