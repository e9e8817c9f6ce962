function checkAll() {
    var all = document.getElementById('chkbAll').checked;
    var inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++) {
        if (inputs[i].id.indexOf('chkbSelect') != -1) inputs[i].checked = all;
    }
}
