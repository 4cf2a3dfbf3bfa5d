<?xml version="1.0" encoding="utf-8"?>
<!-- One author's summary of the chapter. Input: the commentary element. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:param name="byAuthorTitleText" /><xsl:param name="paragraphCSSClass" /><xsl:param name="defaultFontSize" />
  <xsl:param name="authorName" /><xsl:param name="publisherName" /><xsl:param name="copyrights" />
  <xsl:template match="/commentary">
    <div class="{$paragraphCSSClass}" style="font-size:{$defaultFontSize}">
      <div class="title"><xsl:value-of select="concat(@title, ' - ', $byAuthorTitleText, ' ', $authorName)" /></div>
      <p><xsl:copy-of select="summary/details/node()" /></p>
      <div><xsl:value-of select="concat($publisherName, ' ', $copyrights)" /></div>
    </div>
  </xsl:template>
</xsl:stylesheet>
