<?xml version="1.0" encoding="utf-8"?>
<!-- The checked promises with their verses. Input: the BiblePromises element that FormPromises
     builds. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:template match="/BiblePromises">
    <div dir="{@dir}">
      <xsl:variable name="root" select="." />
      <xsl:for-each select="Promise">
        <div class="{$root/@titleCssClass}"><xsl:value-of select="@name" /></div>
        <xsl:for-each select="BookChapterVerse">
          <div class="{$root/@BCVCssClass}"><xsl:value-of select="concat(@book, ' ', @chapter, ':', @startVerse)" /><xsl:if test="@endVerse != @startVerse"><xsl:value-of select="concat('-', @endVerse)" /></xsl:if></div>
          <xsl:for-each select="Narration">
            <div class="{$root/@textCssClass}"><span class="{$root/@verseNumberCssClass}"><xsl:value-of select="@verse" /></span><xsl:value-of select="concat(' ', .)" /></div>
          </xsl:for-each>
        </xsl:for-each>
      </xsl:for-each>
    </div>
  </xsl:template>
</xsl:stylesheet>
