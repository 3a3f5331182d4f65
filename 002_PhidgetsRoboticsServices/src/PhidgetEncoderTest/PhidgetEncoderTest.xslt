<?xml version="1.0" encoding="utf-8"?>
<!-- Page for the encoder test service: shows PhidgetEncoderTestState. Elements are matched by
     local-name(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Phidget Encoder Test</title>
      </head>
      <body>
        <h1>Phidget Encoder Test</h1>
        <table border="1">
          <tr><th>Status</th><td><xsl:value-of select="/*/*[local-name()='Status']"/></td></tr>
          <tr><th>EncoderPosition</th><td><xsl:value-of select="/*/*[local-name()='EncoderPosition']"/></td></tr>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
