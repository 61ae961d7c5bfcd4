<%@ Page Language="C#" CodeFile="~/todayBatch.aspx.cs" Inherits="todayBatch" %>
<html>
<body>
<form runat="server">
<asp:HiddenField ID="centerHd" runat="server" />
<table id="rooms" border="1"><tr><th>Room</th><th>Tech</th><th>Strength</th></tr></table>
<table id="batches" border="1"><tr><th>Start</th><th>End</th><th>Room</th><th>Batch</th></tr></table>
</form>
<script>
var c = +document.getElementById('centerHd').value;
function show(method, args, table, fields) {
    var x = new XMLHttpRequest();
    x.open('POST', 'Batches.aspx/' + method);
    x.setRequestHeader('Content-Type', 'application/json');
    x.onload = function () {
        JSON.parse(x.responseText).d.forEach(function (r) {
            var row = document.getElementById(table).insertRow();
            fields.forEach(function (f) { row.insertCell().textContent = r[f]; });
        });
    };
    x.send(JSON.stringify(args));
}
show('getRooms', { centerId: c }, 'rooms', ['roomName', 'supportTech', 'Strength']);
show('GetTodaysSchedule', { cid: c, day: new Date().getDay() }, 'batches', ['startTime', 'endTime', 'roomName', 'batchName']);
</script>
</body>
</html>
