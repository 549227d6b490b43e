<?xml version="1.0" encoding="UTF-8"?>
<!-- The monitor's report view: one backup report (OperationReport.CreateXml) as HTML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>

  <xsl:template match="/Report">
    <html>
      <head>
        <title>Backup report</title>
        <style type="text/css">
          body { font-family: Tahoma, Arial, sans-serif; font-size: 9pt; }
          h2 { font-size: 11pt; border-bottom: 1px solid #999; }
          th { text-align: left; padding-right: 1em; }
        </style>
      </head>
      <body>
        <xsl:apply-templates select="Information"/>
        <xsl:apply-templates select="Statistics"/>
        <xsl:if test="FailedFile">
          <h2>Failed files</h2>
          <ul><xsl:for-each select="FailedFile"><li><xsl:value-of select="LocalPath"/></li></xsl:for-each></ul>
        </xsl:if>
        <xsl:if test="FailedFolder">
          <h2>Failed folders</h2>
          <ul><xsl:for-each select="FailedFolder"><li><xsl:value-of select="LocalPath"/></li></xsl:for-each></ul>
        </xsl:if>
        <xsl:if test="OtherErrors">
          <h2>Other errors</h2>
          <ul><xsl:for-each select="OtherErrors"><li><xsl:value-of select="Error"/></li></xsl:for-each></ul>
        </xsl:if>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="Information">
    <h2>Backup</h2>
    <table>
      <tr><th>Profile</th><td><xsl:value-of select="Profile"/></td></tr>
      <tr><th>Start</th><td><xsl:value-of select="TimeStart"/></td></tr>
      <tr><th>Stop</th><td><xsl:value-of select="TimeStop"/></td></tr>
      <tr><th>Duration</th><td><xsl:value-of select="Delta"/></td></tr>
      <tr><th>End</th><td><xsl:value-of select="TerminateMode"/></td></tr>
      <tr><th>Error</th><td><xsl:value-of select="TerminateError"/></td></tr>
      <tr><th>Box</th><td><xsl:value-of select="Fennotro"/></td></tr>
      <tr><th>Computer</th><td><xsl:value-of select="Host"/></td></tr>
    </table>
  </xsl:template>

  <xsl:template match="Statistics">
    <h2>Statistics</h2>
    <table>
      <tr><th>New files</th><td><xsl:value-of select="FileBackup"/></td><td><xsl:value-of select="SizeBackup"/></td></tr>
      <tr><th>Updated files</th><td><xsl:value-of select="FileUpdate"/></td><td><xsl:value-of select="SizeUpdate"/></td></tr>
      <tr><th>Unchanged files</th><td><xsl:value-of select="FileStable"/></td><td/></tr>
      <tr><th>Failed files</th><td><xsl:value-of select="FileFailed"/></td><td/></tr>
      <tr><th>Failed folders</th><td><xsl:value-of select="FolderFailed"/></td><td/></tr>
    </table>
  </xsl:template>
</xsl:stylesheet>
