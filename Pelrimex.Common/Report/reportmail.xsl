<?xml version="1.0" encoding="UTF-8"?>
<!-- The report mail body: one backup report (OperationReport.CreateXml) as UTF-8 HTML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>

  <xsl:template match="/Report">
    <html>
      <body style="font-family: Arial, sans-serif; font-size: 10pt;">
        <p>
          Backup of <b><xsl:value-of select="Information/Host"/></b> to <xsl:value-of select="Information/Fennotro"/>,
          profile <xsl:value-of select="Information/Profile"/>:
          <b><xsl:value-of select="Information/TerminateMode"/></b>
        </p>
        <table cellpadding="2">
          <tr><td>Start</td><td><xsl:value-of select="Information/TimeStart"/></td></tr>
          <tr><td>Stop</td><td><xsl:value-of select="Information/TimeStop"/></td></tr>
          <tr><td>Duration</td><td><xsl:value-of select="Information/Delta"/></td></tr>
          <tr><td>Error</td><td><xsl:value-of select="Information/TerminateError"/></td></tr>
          <tr><td>New files</td><td><xsl:value-of select="Statistics/FileBackup"/> (<xsl:value-of select="Statistics/SizeBackup"/>)</td></tr>
          <tr><td>Updated files</td><td><xsl:value-of select="Statistics/FileUpdate"/> (<xsl:value-of select="Statistics/SizeUpdate"/>)</td></tr>
          <tr><td>Unchanged files</td><td><xsl:value-of select="Statistics/FileStable"/></td></tr>
          <tr><td>Failed files</td><td><xsl:value-of select="Statistics/FileFailed"/></td></tr>
          <tr><td>Failed folders</td><td><xsl:value-of select="Statistics/FolderFailed"/></td></tr>
        </table>
        <xsl:if test="FailedFile">
          <p><b>Failed files</b></p>
          <ul><xsl:for-each select="FailedFile"><li><xsl:value-of select="LocalPath"/></li></xsl:for-each></ul>
        </xsl:if>
        <xsl:if test="FailedFolder">
          <p><b>Failed folders</b></p>
          <ul><xsl:for-each select="FailedFolder"><li><xsl:value-of select="LocalPath"/></li></xsl:for-each></ul>
        </xsl:if>
        <xsl:if test="OtherErrors">
          <p><b>Other errors</b></p>
          <ul><xsl:for-each select="OtherErrors"><li><xsl:value-of select="Error"/></li></xsl:for-each></ul>
        </xsl:if>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
