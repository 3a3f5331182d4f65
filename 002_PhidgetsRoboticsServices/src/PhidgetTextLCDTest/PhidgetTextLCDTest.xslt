<?xml version="1.0" encoding="utf-8"?>
<!-- Page for the text LCD test service: shows the text LCD board (TextLCDDeviceInfo) and posts
     operation=display0/display1 with display=text. Elements are matched by local-name(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title>Phidget Text LCD Test</title>
      </head>
      <body>
        <h1>Phidget Text LCD Test</h1>
        <table border="1">
          <xsl:for-each select="/*/*[not(*)]">
            <tr>
              <th><xsl:value-of select="local-name()"/></th>
              <td><xsl:value-of select="."/></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Rows</h2>
        <table border="1">
          <tr><th>Row</th><th>Text</th></tr>
          <xsl:for-each select="/*/*[local-name()='Rows']/*">
            <tr>
              <td><xsl:value-of select="position() - 1"/></td>
              <td><xsl:value-of select="*[local-name()='displayString']"/></td>
            </tr>
          </xsl:for-each>
        </table>
        <h2>Write a row</h2>
        <form method="post" action="/phidgettextlcdtest">
          <select name="operation">
            <option value="display0">Row 0</option>
            <option value="display1">Row 1</option>
          </select>
          <xsl:text> Text: </xsl:text>
          <input type="text" name="display" value=""/>
          <input type="submit" value="Display"/>
        </form>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
