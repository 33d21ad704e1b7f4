<?xml version="1.0" encoding="utf-8"?>
<!-- The antivirus standard report: clean and disinfected objects, the non-disinfected and unprocessed ones by verdict, then the total. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:resourceManager="resourceManager" exclude-result-prefixes="resourceManager">
  <xsl:output method="html" encoding="utf-8" indent="yes" />
  <xsl:param name="name" />
  <xsl:param name="timeFrame" />
  <xsl:param name="serverName" />
  <xsl:param name="timeOfGeneration" />
  <xsl:param name="reportCaption" />

  <xsl:template match="/AntivirusStandardReport">
    <html>
      <head><title><xsl:value-of select="$name" /></title></head>
      <body>
        <h1><xsl:value-of select="$reportCaption" /></h1>
        <p><xsl:value-of select="$name" /></p>
        <p><xsl:value-of select="resourceManager:GetResource('Statistics_ReportServerName')" />: <xsl:value-of select="$serverName" /></p>
        <p><xsl:value-of select="resourceManager:GetResource('Statistics_ReportTimePeriod')" />: <xsl:value-of select="$timeFrame" /></p>
        <p><xsl:value-of select="resourceManager:GetResource('Statistics_ReportGenerationTime')" />: <xsl:value-of select="$timeOfGeneration" /></p>
        <table border="1">
          <tr>
            <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antivirus_Verdict')" /></th>
            <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antivirus_Amount')" /></th>
            <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antivirus_Size')" /></th>
            <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antivirus_Percentage')" /></th>
          </tr>
          <xsl:apply-templates select="CleanObjects | DisinfectedObjects | NonDisinfectedObjects | UnprocessedObjects | Total" />
        </table>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="NonDisinfectedObjects | UnprocessedObjects">
    <tr><td colspan="4"><xsl:value-of select="Name" /></td></tr>
    <xsl:apply-templates select="ChildCategories/StandardReportEntry" />
  </xsl:template>

  <xsl:template match="CleanObjects | DisinfectedObjects | StandardReportEntry | Total">
    <tr>
      <td><xsl:value-of select="Name" /></td>
      <td><xsl:value-of select="Count" /></td>
      <td><xsl:value-of select="SizeInMegabytes" disable-output-escaping="yes" /></td>
      <td><xsl:value-of select="PercentageText" /></td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
