<?xml version="1.0" encoding="utf-8"?>
<!-- One author's comment on a verse: the comment whose verses hold $verse, with the chapter's
     transition before it when the comment starts at verse 1. Input: the commentary element. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" />
  <xsl:param name="authorId" /><xsl:param name="authorName" /><xsl:param name="chapter" />
  <xsl:param name="verse" /><xsl:param name="byAuthorTitleText" /><xsl:param name="paragraphCSSClass" />
  <xsl:param name="defaultFontSize" /><xsl:param name="shouldScroll" /><xsl:param name="publisherName" />
  <xsl:param name="copyrights" /><xsl:param name="publisherURL" /><xsl:param name="imagesFolderPath" />
  <xsl:template match="/commentary">
    <xsl:variable name="comment" select="comments/comment[verses/verse/@number = $verse]" />
    <div class="{$paragraphCSSClass}" style="font-size:{$defaultFontSize}">
      <xsl:if test="$shouldScroll = 'True'"><xsl:attribute name="class"><xsl:value-of select="concat($paragraphCSSClass, ' commentaryScroll')" /></xsl:attribute></xsl:if>
      <xsl:if test="$comment/verses/verse[1]/@number = 1 and transition/details"><p><xsl:copy-of select="transition/details/node()" /></p></xsl:if>
      <xsl:for-each select="$comment/details"><p><xsl:copy-of select="node()" /></p></xsl:for-each>
      <div><xsl:value-of select="concat($byAuthorTitleText, ' ', $authorName)" /></div>
      <div><a id="cmntPubUrl" href="{$publisherURL}"><xsl:value-of select="$publisherName" /></a><xsl:value-of select="concat(' ', $copyrights)" /></div>
    </div>
  </xsl:template>
</xsl:stylesheet>
