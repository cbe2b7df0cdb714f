/*
 * Writes call-related settings to an XmlWriter as flat child elements, one element per field, each
 * holding the field's text. Both writers take their element names from decoded strings and route
 * each field through WriteElement. An exception inside a writer stops its remaining fields but
 * does not reach the caller.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml;

// ReSharper disable once CheckNamespace

internal sealed partial class ProjectImporter {
    private static bool WriteOneTouchCall(XmlWriter writer, OneTouchCallConfig config) {
        try {
            WriteElement(writer, StringDecoder.GetString(1914267842), config.GetCallId().ToString());
            WriteElement(writer, StringDecoder.GetString(1914267881), config.GetSlotNumber().ToString());
            WriteElement(writer, StringDecoder.GetString(1914267890), config.GetCallType().ToString());
        }
        catch (Exception ex) {
            // ignored
            ex.ToString();
        }

        return false;
    }

    private static bool WriteShortMessage(XmlWriter writer, Cell cell) {
        try {
            string idText = cell.ID.ToString();
            string text = cell.Text;
            WriteElement(writer, StringDecoder.GetString(1914265526), idText);
            WriteElement(writer, StringDecoder.GetString(1914264814), text);
        }
        catch (Exception ex) {
            // ignored
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Emits a whole start-value-end sequence, so the writer must be at a point where a child
    /// element is allowed.
    /// </summary>
    private static void WriteElement(XmlWriter writer, string name, string value) {
        writer.WriteStartElement(name);
        writer.WriteValue(value);
        writer.WriteEndElement();
    }
}
