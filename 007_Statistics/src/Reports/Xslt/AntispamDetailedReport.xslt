<?xml version="1.0" encoding="utf-8"?>
<!-- The detailed report, antispam and antivirus: one row per step of the period with the messages (objects) and their size. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:resourceManager="resourceManager" xmlns:dateFormatter="dateFormatter"
                exclude-result-prefixes="resourceManager dateFormatter">
  <xsl:output method="html" encoding="utf-8" indent="yes" />
  <xsl:param name="name" />
  <xsl:param name="timeFrame" />
  <xsl:param name="serverName" />
  <xsl:param name="timeOfGeneration" />
  <xsl:param name="reportCaption" />

  <xsl:template match="/AntispamDetailedReportModel | /AntivirusDetailedReportModel">
    <html>
      <head><title><xsl:value-of select="$name" /></title></head>
      <body>
        <h1><xsl:value-of select="$reportCaption" /></h1>
        <p><xsl:value-of select="$name" /></p>
        <p><xsl:value-of select="resourceManager:GetResource('Statistics_ReportServerName')" />: <xsl:value-of select="$serverName" /></p>
        <p><xsl:value-of select="resourceManager:GetResource('Statistics_ReportTimePeriod')" />: <xsl:value-of select="$timeFrame" /><xsl:text> </xsl:text><xsl:value-of select="dateFormatter:GetUtcOffsetString()" /></p>
        <p><xsl:value-of select="resourceManager:GetResource('Statistics_ReportGenerationTime')" />: <xsl:value-of select="$timeOfGeneration" /></p>
        <table border="1">
          <tr>
            <th><xsl:value-of select="resourceManager:GetResource('Statistics_TimePeriod')" /></th>
            <xsl:choose>
              <xsl:when test="self::AntivirusDetailedReportModel">
                <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antivirus_Amount')" /></th>
                <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antivirus_Size')" /></th>
              </xsl:when>
              <xsl:otherwise>
                <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antispam_AmountOfLetters')" /></th>
                <th><xsl:value-of select="resourceManager:GetResource('Statistics_Antispam_Size')" /></th>
              </xsl:otherwise>
            </xsl:choose>
          </tr>
          <xsl:apply-templates select="ReportStatisticsData/stat_item" />
        </table>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="stat_item">
    <tr>
      <td><xsl:value-of select="dateFormatter:FormatPeriod(period/timeFrom, period/timeTo)" /></td>
      <td><xsl:value-of select="sum(item/Count)" /></td>
      <td><xsl:value-of select="sum(item/Size)" /></td>
    </tr>
  </xsl:template>
</xsl:stylesheet>
