// Functions that the program calls in the page (HtmlDocument.InvokeScript) or writes into it.

function showDictionary(image) {
    var div = document.getElementById('dictionary_' + image.getAttribute('vv'));
    if (div) div.className = 'dictionaryDivShow';
}

function hideDictionary(image) {
    var div = document.getElementById('dictionary_' + image.getAttribute('vv'));
    if (div) div.className = 'dictionaryDivHide';
}

// Shows or hides every commentary link of an author, and the open commentary rows.
function showHideCommentaryAuthors(authorId, maxVerseCount) {
    var divs = document.getElementsByTagName('div');
    for (var i = 0; i < divs.length; i++) {
        if (divs[i].id == 'cmntDiv.' + authorId)
            divs[i].className = divs[i].className == 'hidden' ? 'visible' : 'hidden';
    }
    for (var v = 1; v <= maxVerseCount; v++) {
        var row = document.getElementById('trCmnt.' + v + '.' + authorId);
        if (row) row.className = 'hidden';
    }
}

function showCommentaryText(authorId, verse, html) {
    var cell = document.getElementById('tdCmnt.' + verse + '.' + authorId);
    var row = document.getElementById('trCmnt.' + verse + '.' + authorId);
    if (cell) cell.innerHTML = html;
    if (row) row.className = 'visible';
}

function isDisplayed(verse, wordIndex, linkIndex) {
    var table = document.getElementById(verse + '.' + wordIndex + '.' + linkIndex);
    var row = document.getElementById('tr.' + verse + '.' + wordIndex);
    return table != null && row != null && row.className != 'hidden' && table.style.display != 'none';
}

function showWait(verse, wordIndex, html) {
    var row = document.getElementById('tr.' + verse + '.' + wordIndex);
    var cell = document.getElementById('td.' + verse + '.' + wordIndex);
    if (row) row.className = 'visible';
    if (cell) cell.innerHTML = html;
}

function showTskText(verse, wordIndex, linkIndex, html) {
    var row = document.getElementById('tr.' + verse + '.' + wordIndex);
    var cell = document.getElementById('td.' + verse + '.' + wordIndex);
    if (row) row.className = 'visible';
    if (cell) cell.innerHTML = html;
}
