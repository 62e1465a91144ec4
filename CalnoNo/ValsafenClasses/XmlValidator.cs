/*
 * Validates an XML string against OleDbpack.xsd from the application folder, and logs and returns
 * false on a schema error.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using LanriVo;

namespace CalnoNo.ValsafenClasses
{
	/// <summary>
	/// Checks the database package description against its schema, OleDbpack.xsd in the client's
	/// folder.
	/// </summary>
	public sealed class XmlValidator
	{
		private XmlValidator()
		{
		}

		public static bool IsXmlValid(string xml)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.Schema;
			settings.Schemas.Add(null, Path.Combine(Services.VALSAFENApplicationPath, "OleDbpack.xsd"));
			try
			{
				using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
				{
					// Validation happens as the reader advances, so the whole document must be
					// read. Malformed XML throws XmlException, which is not caught here.
					while (reader.Read())
					{
					}
				}
				return true;
			}
			catch (XmlSchemaValidationException ex)
			{
				SysLog.LogError(ex, "The database package is not valid");
				return false;
			}
		}
	}
}
