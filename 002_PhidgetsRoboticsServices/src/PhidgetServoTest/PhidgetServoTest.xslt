<?xml version="1.0" encoding="utf-8"?>
<!-- Page for the servo test service: shows the servo board (ServoDeviceInfo) and posts
     operation=move0..move3 with motion=position. Elements are matched by local-name(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Phidget Servo Test</title>
      </head>
      <body>
        <h1>Phidget Servo Test</h1>
        <table border="1">
          <xsl:for-each select="/*/*[not(*)]">
            <tr>
              <th><xsl:value-of select="local-name()"/></th>
              <td><xsl:value-of select="."/></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Servos</h2>
        <table border="1">
          <tr><th>Servo</th><th>CurrentPosition</th></tr>
          <xsl:for-each select="/*/*[local-name()='Servos']/*">
            <tr>
              <td><xsl:value-of select="position() - 1"/></td>
              <td><xsl:value-of select="*[local-name()='CurrentPosition']"/></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Move a servo</h2>
        <form method="post" action="/phidgetservotest">
          <select name="operation">
            <option value="move0">Servo 0</option>
            <option value="move1">Servo 1</option>
            <option value="move2">Servo 2</option>
            <option value="move3">Servo 3</option>
          </select>
          <xsl:text> Position: </xsl:text>
          <input type="text" name="motion" value="0"/>
          <input type="submit" value="Move"/>
        </form>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
