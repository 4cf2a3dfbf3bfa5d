<?xml version="1.0" encoding="utf-8"?>
<!-- A Kamous word and its description sections. Input: the Word element. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/Word">
    <div dir="rtl">
      <div class="title"><xsl:value-of select="@text" /></div>
      <xsl:for-each select="Description/Section"><p><xsl:copy-of select="node()" /></p></xsl:for-each>
    </div>
  </xsl:template>
</xsl:stylesheet>
