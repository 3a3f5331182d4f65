<?xml version="1.0" encoding="utf-8"?>
<!-- Page for the accelerometer test service: shows PhidgetAccelerometerTestState. Elements are
     matched by local-name(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Phidget Accelerometer Test</title>
      </head>
      <body>
        <h1>Phidget Accelerometer Test</h1>
        <table border="1">
          <tr><th>Status</th><td><xsl:value-of select="/*/*[local-name()='Status']"/></td></tr>
          <tr><th>xAxis</th><td><xsl:value-of select="/*/*[local-name()='xAxis']"/></td></tr>
          <tr><th>yAxis</th><td><xsl:value-of select="/*/*[local-name()='yAxis']"/></td></tr>
          <tr><th>zAxis</th><td><xsl:value-of select="/*/*[local-name()='zAxis']"/></td></tr>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
