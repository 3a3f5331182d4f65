<?xml version="1.0" encoding="utf-8"?>
<!-- Page for the motor control test service: shows PhidgetMotorControlTestState and posts
     operation=move with motion=velocity for motor 0. Elements are matched by local-name(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Phidget Motor Control Test</title>
      </head>
      <body>
        <h1>Phidget Motor Control Test</h1>
        <table border="1">
          <tr><th>Status</th><td><xsl:value-of select="/*/*[local-name()='Status']"/></td></tr>
          <tr><th>CurrentPower0</th><td><xsl:value-of select="/*/*[local-name()='CurrentPower0']"/></td></tr>
          <tr><th>Input0</th><td><xsl:value-of select="/*/*[local-name()='Input0']"/></td></tr>
        </table>
        <h2>Set motor 0</h2>
        <form method="post" action="/phidgetmotorcontroltest">
          <input type="hidden" name="operation" value="move"/>
          <xsl:text>Velocity: </xsl:text>
          <input type="text" name="motion" value="0"/>
          <input type="submit" value="Set"/>
        </form>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
