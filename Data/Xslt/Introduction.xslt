<?xml version="1.0" encoding="utf-8"?>
<!-- A book's introduction: header, sections with titled paragraphs, and sub-notes. Input: the
     introduction element. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:param name="byAuthorTitleText" /><xsl:param name="introHeaderCSSClass" /><xsl:param name="introSectionTitleCSSClass" />
  <xsl:param name="introParagraphTitleCSSClass" /><xsl:param name="introParagraphCSSClass" /><xsl:param name="introSubnoteCSSClass" />
  <xsl:template match="/introduction">
    <div>
      <xsl:for-each select="header"><div class="{$introHeaderCSSClass}"><xsl:value-of select="." /></div></xsl:for-each>
      <xsl:for-each select="section">
        <div class="{$introSectionTitleCSSClass}"><xsl:value-of select="@title" /></div>
        <xsl:for-each select="paragraph">
          <div class="{$introParagraphTitleCSSClass}"><xsl:value-of select="@title" /></div>
          <p class="{$introParagraphCSSClass}"><xsl:copy-of select="node()" /></p>
        </xsl:for-each>
      </xsl:for-each>
      <xsl:for-each select="subnote"><div class="{$introSubnoteCSSClass}"><xsl:value-of select="." /></div></xsl:for-each>
    </div>
  </xsl:template>
</xsl:stylesheet>
