using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Xml;

// ReSharper disable once CheckNamespace

internal sealed partial class ProjectImporter {
    /// <summary>
    /// Writes the call id, slot number and call type as three child elements in that order. Any
    /// exception is swallowed and the result is always false, so callers cannot use the return
    /// value to detect success.
    /// </summary>
    private static bool WriteOneTouchCall(XmlWriter writer, OneTouchCallConfig config) {
        try {
            XmlWriter idWriter = writer;
            string idName = StringDecoder.GetString(1914267842);
            int callId = config.GetCallId();
            string idText = callId.ToString();
            WriteElement(idWriter, idName, idText);
            XmlWriter slotWriter = writer;
            string slotName = StringDecoder.GetString(1914267881);
            int slotNumber = config.GetSlotNumber();
            WriteElement(slotWriter, slotName, slotNumber.ToString());
            WriteElement(writer, StringDecoder.GetString(1914267890), config.GetCallType().ToString());
        }
        catch (Exception ex) {
            // ignored
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Reads both values before writing either element, so a failure in reading the id or text
    /// leaves nothing written for this entry. Always returns false, even when both elements were
    /// written.
    /// </summary>
    private static bool WriteShortMessage(XmlWriter writer, Cell cell) {
        try {
            XmlWriter idWriter = writer;
            string idName = StringDecoder.GetString(1914265526);
            int id = cell.ID;
            string idText = id.ToString();
            XmlWriter textWriter = writer;
            string textName = StringDecoder.GetString(1914264814);
            string text = cell.Text;
            WriteElement(idWriter, idName, idText);
            WriteElement(textWriter, textName, text);
        }
        catch (Exception ex) {
            // ignored
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Writes a single element with a text value. The caller must have the writer positioned where
    /// a child element is allowed.
    /// </summary>
    private static void WriteElement(XmlWriter writer, string name, string value) {
        writer.WriteStartElement(name);
        writer.WriteValue(value);
        writer.WriteEndElement();
    }
}
