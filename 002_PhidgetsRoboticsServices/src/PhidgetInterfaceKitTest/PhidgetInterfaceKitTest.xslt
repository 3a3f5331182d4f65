<?xml version="1.0" encoding="utf-8"?>
<!-- Page for the interface kit test service: shows PhidgetInterfaceKitTestState (status, inputs,
     outputs, sensors). Elements are matched by local-name(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Phidget Interface Kit Test</title>
      </head>
      <body>
        <h1>Phidget Interface Kit Test</h1>
        <table border="1">
          <tr><th>Status</th><td><xsl:value-of select="/*/*[local-name()='Status']"/></td></tr>
        </table>
        <xsl:call-template name="values">
          <xsl:with-param name="title" select="'Inputs'"/>
        </xsl:call-template>
        <xsl:call-template name="values">
          <xsl:with-param name="title" select="'Outputs'"/>
        </xsl:call-template>
        <xsl:call-template name="values">
          <xsl:with-param name="title" select="'Sensors'"/>
        </xsl:call-template>
      </body>
    </html>
  </xsl:template>

  <!-- One table per array: index and value of each item. -->
  <xsl:template name="values">
    <xsl:param name="title"/>
    <h2><xsl:value-of select="$title"/></h2>
    <table border="1">
      <tr><th>Index</th><th>Value</th></tr>
      <xsl:for-each select="/*/*[local-name()=$title]/*">
        <tr>
          <td><xsl:value-of select="position() - 1"/></td>
          <td><xsl:value-of select="."/></td>
        </tr>
      </xsl:for-each>
    </table>
  </xsl:template>
</xsl:stylesheet>
