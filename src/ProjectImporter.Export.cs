/*
 * Saves and exports the project open in an MDI editor window, and reads the power-on password
 * section back from project XML. SaveActiveDocument and SaveActiveDocumentAs turn the active
 * editor's project into bytes through TryExport and pass them to WriteBytesToFile, which creates
 * the folder and shows its own errors. ExportProject builds the XML in memory with WriteProject,
 * which writes each optional section in a fixed order under a root element. It then puts
 * FileSignature in front of the encrypted XML and writes the file. ReadPowerOnPassword looks up
 * the same root element name when it reads a document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Pelratix.App.BaseClass.Datas;

/// <summary>
/// Класс выполняющий сохранение данных проекта в файл
/// </summary>
internal sealed partial class ProjectImporter
{
    /// <summary>
    /// Загрузка данных проекта из XmlDocument
    /// </summary>
    /// <param name="document">Объект <see cref="XmlDocument"/></param>
    /// <param name="passwordData">Объект данных <see cref="PowerOnPwdData"/></param>
    /// <param name="version">Версия данных</param>
    private static bool ReadPowerOnPassword(ref XmlDocument document, PowerOnPwdData passwordData, byte version)
    {
        XmlNode node;
        bool result;
        try
        {
            // The root is looked up by the same string code that ExportProject uses for its root
            // element. A missing root makes xmlRoot null, the next call throws, and the method
            // returns false.
            var xmlRoot = document.SelectSingleNode(StringDecoder.GetString(1914267202));
            // The section and the password child inside it are both looked up with the same string
            // code.
            node = xmlRoot.SelectSingleNode(StringDecoder.GetString(1914266977));
            // A document without this section is not an error: the method returns true and
            // passwordData keeps its current values.
            if (node == null)
            {
                result = true;
            }
            else
            {
                #region Проверка кода версии

                // A missing version child makes versionElement null, so reading InnerText throws
                // and the method returns false.
                XmlElement versionElement = node[StringDecoder.GetString(1914267235)];
                string nodeVersion = versionElement.InnerText;
                // The comparison is textual. Version 3 becomes "3", so a node holding "03" or " 3"
                // counts as a mismatch. On a mismatch the section is skipped and true is returned,
                // leaving passwordData untouched.
                if (version.ToString() != nodeVersion)
                {
                    return true;
                }
                #endregion

                var text = GetChildText(node, StringDecoder.GetString(1914245254));
                // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
                // white space, and returns false for null. Any other text throws FormatException,
                // and the method returns false.
                passwordData.SetPasswordEnabled(Convert.ToBoolean(text));

                // The setters run one after another. If the last flag fails to convert, the
                // enabled flag and the password set here stay applied even though the method
                // returns false.
                passwordData.SetPassword(GetChildText(node, StringDecoder.GetString(1914266977)));

                text = GetChildText(node, StringDecoder.GetString(1914245303));
                passwordData.SetPasswordRequired(Convert.ToBoolean(text));

                result = true;
            }
        }
        catch (Exception exception)
        {
            exception.ToString();
            // Any exception, such as a missing root, a missing version child or bad boolean text,
            // reaches the caller only as false.
            return false;
        }
        return result;
    }


    /// <summary>
    /// Сохранение проекта активного окна в его файл
    /// </summary>
    /// <param name="form">Форма, вызывающая метод</param>
    public static void SaveActiveDocument(Form form)
    {
        ProjectEditorForm editor;
        // Nothing happens unless the form is an MDI container whose active child is a
        // ProjectEditorForm, and no message is shown in that case.
        if (form != null && form.IsMdiContainer && form.ActiveMdiChild != null && form.ActiveMdiChild is ProjectEditorForm)
        {
            editor = form.ActiveMdiChild as ProjectEditorForm;
            if (editor != null)
            {
                // The project is saved to the editor's current path. The return value of
                // WriteBytesToFile is not used here, because that method shows its own error
                // message.
                if (TryExport(editor.GetProject(), out byte[] data))
                {
                    WriteBytesToFile(form, data, editor.GetFilePath());
                }
                else
                {
                    // Message code 5639 is shown when TryExport fails. SaveActiveDocumentAs uses
                    // the same code, and so does ExportProject when WriteProject fails.
                    MessageHelper.ShowMessage(form, LocalizedStrings.FindTextByCode(5639));
                }
            }
        }
    }

    /// <summary>
    /// Сохранить как...
    /// </summary>
    /// <param name="form">Форма, вызывающая метод</param>
    public static void SaveActiveDocumentAs(Form form)
    {
        ProjectEditorForm editor;
        if (form != null && form.IsMdiContainer && form.ActiveMdiChild != null)
        {
            if (form.ActiveMdiChild is ProjectEditorForm)
            {
                editor = form.ActiveMdiChild as ProjectEditorForm;
                if (editor != null)
                {
                    // The dialog starts in the application data folder and offers the current file
                    // name without its extension. AddExtension lets the dialog add an extension
                    // when the user types none.
                    SaveFileDialog dialog = new SaveFileDialog
                    {
                        InitialDirectory = AppDataPaths.GetAppDataFolder(),
                        FileName = Path.GetFileNameWithoutExtension(editor.GetFilePath()),
                        Filter = AppDataPaths.GetProjectFilter(),
                        ValidateNames = true,
                        AddExtension = true,
                        CreatePrompt = false,
                    };

                    // Cancelling the dialog ends the method without writing anything or changing
                    // the editor's path.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (TryExport(editor.GetProject(), out byte[] data))
                        {
                            // WriteBytesToFile shows its own error message. The editor takes
                            // the new path only when the write succeeded.
                            if (WriteBytesToFile(form, data, dialog.FileName))
                            {
                                editor.SetFilePath(dialog.FileName);
                            }
                        }
                        else
                        {
                            MessageHelper.ShowMessage(form, LocalizedStrings.FindTextByCode(5639));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Запись в файл
    /// </summary>
    /// <param name="form">Форма, вызывающая метод</param>
    /// <param name="data">Массив данных</param>
    /// <param name="path">Полный путь к файлу</param>
    private static bool WriteBytesToFile(Form form, byte[] data, string path)
    {
        try
        {
            // The check tests whether path itself is an existing folder. When it is not, the
            // parent folder of path is created, and CreateDirectory does nothing if that folder
            // already exists.
            if (!Directory.Exists(path))
            {
                // For a root path such as a bare drive, GetParent returns null and ToString
                // throws. The catch below shows that error and the method returns false.
                Directory.CreateDirectory(Directory.GetParent(path).ToString());
            }
            // FileMode.Create makes a new file or truncates an existing one, so a longer earlier
            // file leaves no trailing bytes.
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                // With null data the file is still created or emptied, and true is returned.
                if (data != null)
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            return true;
        }
        catch (Exception exception)
        {
            // Errors are shown to the user, and false tells callers the file was not written.
            MessageHelper.ShowMessage(form, exception.Message);
        }
        return false;
    }
    /// <summary>
    /// Сохранить в зашифрованном XML файле как...
    /// </summary>
    /// <param name="form">Форма, выполняющую сохранение</param>
    public static bool ExportProject(Form form)
    {
        SaveFileDialog dialog;
        MemoryStream stream;
        ProjectEditorForm editor;
        bool result = false;
        string fileName;
        try
        {
            // Without an active ProjectEditorForm in an MDI container, the method returns false
            // and shows no message.
            if (form != null && form.IsMdiContainer && form.ActiveMdiChild != null && form.ActiveMdiChild is ProjectEditorForm)
            {
                editor = form.ActiveMdiChild as ProjectEditorForm;
                if (editor != null)
                {
                    dialog = new SaveFileDialog();

                    dialog.InitialDirectory = AppDataPaths.GetAppDataFolder();
                    dialog.FileName = Path.GetFileNameWithoutExtension(editor.GetFilePath());
                    dialog.Filter = AppDataPaths.GetExportFilter();
                    dialog.ValidateNames = true;
                    dialog.AddExtension = true;
                    dialog.CreatePrompt = false;
                    // A cancelled dialog returns false before any XML is built, so no file is
                    // touched.
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    fileName = dialog.FileName;
                    stream = new MemoryStream();
                    XmlWriter writer;
                    // The indented text, with the platform's Environment.NewLine between lines, is
                    // exactly what gets encrypted, so the plaintext bytes follow the machine's
                    // newline characters.
                    XmlWriterSettings settings = new XmlWriterSettings
                    {
                        Indent = true,
                        NewLineChars = Environment.NewLine,
                    };
                    // CloseOutput keeps its default of false. Closing the writer later flushes
                    // everything into the MemoryStream but leaves the stream open for reading.
                    writer = XmlWriter.Create(stream, settings);
                    writer.WriteStartDocument();
                    // The root element is opened here and closed after WriteProject. Its name
                    // matches the root that ReadPowerOnPassword selects.
                    writer.WriteStartElement(StringDecoder.GetString(1914267202));
                    Log.Info(StringDecoder.GetString(1914245294));
                    // WriteProject can return false while sections are still open. The else branch
                    // relies on WriteEndDocument to close them.
                    if (WriteProject(writer, editor.GetProject()))
                    {
                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();
                        // The writer is closed before the stream is read, so all buffered XML has
                        // reached the MemoryStream.
                        writer.Close();
                        // The project's own encryption key is passed to RadioProgrammer before
                        // Encrypt is called on it.
                        RadioProgrammer.SetEncryptionKey(editor.GetProject().GetData().GetGeneralSettings().GetEncryptionKey());
                        List<byte> fileBytes = new List<byte>();
                        // The file layout is the FileSignature header bytes followed directly by
                        // the encrypted XML, with no length field or separator between them.
                        fileBytes.AddRange(FileSignature);
                        byte[] xmlBytes = new byte[stream.Length];
                        // The writer left the position at the end, so it is reset to zero before
                        // reading. The int cast holds only while the XML is shorter than
                        // int.MaxValue bytes.
                        stream.Seek(0, SeekOrigin.Begin);
                        stream.Read(xmlBytes, 0, (int) stream.Length);
                        stream.Dispose();
                        // Only the XML bytes are encrypted. The FileSignature header added above
                        // stays as plain bytes.
                        byte[] encryptedBytes = RadioProgrammer.Encrypt(xmlBytes);
                        fileBytes.AddRange(encryptedBytes);
                        byte[] output = fileBytes.ToArray();
                        // The output file is created or truncated only after encryption has
                        // succeeded. An exception before this point leaves any existing file at
                        // fileName unchanged.
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                        {
                            fileStream.Write(output, 0, output.Length);
                        }
                        result = true;
                    }
                    else
                    {
                        // When WriteProject fails, the user sees message 5639 and no file is
                        // written. WriteEndDocument closes every element still open so that the
                        // writer can be closed.
                        MessageHelper.ShowMessage(form, LocalizedStrings.FindTextByCode(5639));
                        writer.WriteEndDocument();
                        writer.Flush();
                        writer.Close();
                        stream.Dispose();
                    }
                }
            }
        }
        catch (Exception exception)
        {
            // Exceptions are shown to the user, and result stays false unless the file was fully
            // written.
            MessageHelper.ShowMessage(form, exception.Message);
        }
        return result;
    }

    /// <summary>
    /// Данные проекта
    /// </summary>
    /// <param name="writer">Объект для подготовки данных к сохранению <see cref="XmlWriter"/></param>
    /// <param name="project">Данные проекта <see cref="Project"/></param>
    private static bool WriteProject(XmlWriter writer, Project project)
    {
        bool result;
        try
        {
            // The product name is the first child of the root. A failure here returns false with
            // no log entry, unlike the sections below.
            if (!WriteProductAttribute(writer))
            {
                return false;
            }
            // Sections follow in a fixed order, each gated by an Include option. A failing section
            // logs an error and returns false at once, and the elements opened so far are left for
            // the caller to close.
            if (!WriteModelElement(writer, project.GetData().GetModelInfo(),
                                   project.GetData().GetModelVersion()))
            {
                Log.Error(StringDecoder.GetString(1914245211));
                return false;
            }
            if (project.GetData().GetOptions().IncludeGeneralSettings() &&
                !WriteGeneralSettings(writer, project.GetData().GetGeneralSettings(),
                              project.GetData().GetOptions(),
                              project.GetData().GetGeneralSettingsVersion()))
            {
                Log.Error(StringDecoder.GetString(1914245232));
                return false;
            }
            if (project.GetData().GetOptions().IncludeButtonSettings() &&
                !WriteButtonSettings(writer, project.GetData().GetButtonSettings(),
                               project.GetData().GetOptions(),
                               project.GetData().GetOptions(),
                               project.GetData().GetButtonSettingsVersion()))
            {
                Log.Error(StringDecoder.GetString(1914245226));
                return false;
            }
            if (project.GetData().GetOptions().IncludeShortMessages() &&
                !WriteShortMessages(writer, project.GetData().GetShortMessages(),
                            project.GetData().GetShortMessagesVersion()))
            {
                Log.Error(StringDecoder.GetString(1914245123));
                return false;
            }
            if (project.GetData().GetOptions().IncludeMenuSettings() &&
                !WriteMenuSettings(writer, project.GetData().GetMenuSettings(),
                               project.GetData().GetOptions(),
                               project.GetData().GetMenuSettingsVersion()))
            {
                Log.Error(StringDecoder.GetString(1914245164));
                return false;
            }
            if (project.GetData().GetOptions().IncludeGpsSettings() &&
                !WriteGpsSettings(writer, project.GetData().GetGpsSettings(),
                              project.GetData().GetOptions(),
                              project.GetData().GetGpsSettingsVersion()))
            {
                Log.Error(StringDecoder.GetString(1914245595));
                return false;
            }

            // The signaling wrapper holds its own values and, when enabled, the MDC and config
            // lists. An early return from inside it leaves this wrapper open.
            if (project.GetData().GetOptions().IncludeSignalingSystem())
            {
                bool success = true;
                writer.WriteStartElement(StringDecoder.GetString(1914267253));
                success = WriteSignalingValues(writer, project.GetData().GetSignalingSystem(),
                                      project.GetData().GetOptions(),
                                      project.GetData().GetSignalingSystemVersion());
                if (!success)
                {
                    Log.Error(StringDecoder.GetString(1914245617));
                    return false;
                }
                if (project.GetData().GetOptions().IncludeMdcEntries())
                {
                    writer.WriteStartElement(StringDecoder.GetString(1914269291));
                    // Each list section starts with a version child, using the same element name
                    // that ReadPowerOnPassword reads its version from.
                    WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetMdcVersion().ToString());

                    // An empty MDC collection still produces the list element, holding only its
                    // version child.
                    foreach (MdcEntry entry in project.GetData().GetSignalingSystem().GetMdcEntries())
                    {
                        success = WriteMdcEntry(writer, entry,
                                            project.GetData().GetOptions());
                        if (!success)
                        {
                            Log.Error(StringDecoder.GetString(1914245611));
                            return false;
                        }
                    }
                    writer.WriteEndElement();
                }
                if (project.GetData().GetOptions().IncludeConfigEntries())
                {
                    // Config entries follow the same pattern as MDC entries: the list element, a
                    // version child, then one call per entry with the shared options.
                    writer.WriteStartElement(StringDecoder.GetString(1914269457));
                    WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetConfigVersion().ToString());
                    foreach (ProgramConfig entry in project.GetData().GetSignalingSystem().GetConfigEntries())
                    {
                        success = WriteConfigEntry(writer, entry,
                                                     project.GetData().GetOptions());
                        if (!success)
                        {
                            Log.Error(StringDecoder.GetString(1914245509));
                            return false;
                        }
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // The channel section holds up to two lists. The first is built from GetAnalogSignals
            // and the second from GetDigitalSignals, and both carry GetChannelVersion.
            if (project.GetData().GetOptions().IncludeChannels())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914267193));
                if (project.GetData().GetOptions().IncludeFirstChannelList())
                {
                    writer.WriteStartElement(StringDecoder.GetString(1914267601));
                    WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetChannelVersion().ToString());
                    foreach (ChannelSetting channel in project.GetData().GetGeneralSettings().GetAnalogSignals())
                    {
                        if (!WriteAddress(writer, channel))
                        {
                            Log.Error(StringDecoder.GetString(1914245565));
                            return false;
                        }
                    }
                    writer.WriteEndElement();
                }
                if (project.GetData().GetOptions().IncludeSecondChannelList())
                {
                    writer.WriteStartElement(StringDecoder.GetString(1914267617));
                    WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetChannelVersion().ToString());
                    foreach (ChannelSetting channel in project.GetData().GetGeneralSettings().GetDigitalSignals())
                    {
                        if (!WriteAddress(writer, channel))
                        {
                            Log.Error(StringDecoder.GetString(1914245461));
                            return false;
                        }
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            if (project.GetData().GetOptions().IncludeChannelOptions())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914268903));
                WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetChannelOptionVersion().ToString());
                // Each ChannelOption in the set is written by WriteRxGroup, and the first failure
                // stops the export.
                foreach (ChannelOption option in project.GetData().GetChannelOptionSet().GetAll())
                {
                    if (!WriteRxGroup(writer, option))
                    {
                        Log.Error(StringDecoder.GetString(1914267571));
                        return false;
                    }
                }
                writer.WriteEndElement();
            }

            if (project.GetData().GetOptions().IncludeCallGroups())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914267565));
                // The version-named child here carries GetCallGroupCount, while
                // GetCallGroupVersion is passed to WriteZone for each group.
                WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetCallGroupCount().ToString());
                foreach (CallGroup callGroup in project.GetData().GetCallGroups())
                {
                    // Each call group gets its own wrapper element. The result of WriteZone
                    // is not checked, so a failing group does not stop the export.
                    writer.WriteStartElement(StringDecoder.GetString(1914268835));
                    WriteZone(writer, callGroup, project.GetData().GetCallGroupVersion());

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // This second section uses the same IncludeCallGroups gate as the one above and walks
            // the same call groups, this time writing their signals.
            if (project.GetData().GetOptions().IncludeCallGroups())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914267507));
                WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetCallGroupVersion().ToString());

                foreach (CallGroup callGroup in project.GetData().GetCallGroups())
                {
                    foreach (SignalItem signal in callGroup.GetSignals())
                    {
                        // Each signal type is written with its own settings, and only when signals
                        // are included. Without IncludeSignals, the section holds only its version
                        // child.
                        if (signal.GetSignalType() == SignalTypes.Digital)
                        {
                            if (project.GetData().GetOptions().IncludeSignals())
                            {
                                writer.WriteStartElement(StringDecoder.GetString(1914267499));
                                // The result of WriteDigitalChannel is not checked, so a signal
                                // that fails to write does not end the export.
                                WriteDigitalChannel(writer, signal,
                                                 project.GetData().GetDigitalSettings());
                                writer.WriteEndElement();
                            }

                        }
                        else if (signal.GetSignalType() == SignalTypes.Analog)
                        {
                            if (project.GetData().GetOptions().IncludeSignals())
                            {
                                writer.WriteStartElement(StringDecoder.GetString(1914267499));
                                WriteAnalogChannel(writer, signal,
                                                    project.GetData().GetAnalogSettings());
                                writer.WriteEndElement();
                            }

                        }
                        else
                        {
                            // Any signal type other than Digital or Analog reaches this branch and
                            // is written with the mixed settings. All three branches use the same
                            // element name.
                            if (project.GetData().GetOptions().IncludeSignals())
                            {
                                writer.WriteStartElement(StringDecoder.GetString(1914267499));
                                WriteMixedChannel(writer, signal,
                                                   project.GetData().GetMixedSettings());
                                writer.WriteEndElement();
                            }

                        }
                    }
                }
                writer.WriteEndElement();
            }

            if (project.GetData().GetOptions().IncludeScanSettings())
            {
                // Scan settings get a wrapper element opened here. The sections above are passed
                // to their writers with no wrapper opened in this method.
                writer.WriteStartElement(StringDecoder.GetString(1914245954));
                if (
                    !WriteScanSettings(writer, project.GetData().GetScanSettings(),
                                    project.GetData().GetOptions(),
                                    project.GetData().GetScanSettingsVersion()))
                {
                    Log.Error(StringDecoder.GetString(1914245454));
                    return false;
                }

                writer.WriteEndElement();
            }

            if (project.GetData().GetOptions().IncludeItemRecords())
            {
                writer.WriteStartElement(StringDecoder.GetString(1914267424));
                // Each ItemRecord is written by WriteScanList with the shared options. An empty
                // collection leaves only the version child.
                WriteElement(writer, StringDecoder.GetString(1914267235), project.GetData().GetItemRecordVersion().ToString());

                foreach (ItemRecord record in project.GetData().GetItemRecords())
                {
                    if (!WriteScanList(writer, record, project.GetData().GetOptions()))
                    {
                        Log.Error(StringDecoder.GetString(1914266816));
                        return false;
                    }
                }
                writer.WriteEndElement();
            }

            // The power-on password is written last. ReadPowerOnPassword reads these values back and
            // checks their version.
            if (project.GetData().GetOptions().IncludePowerOnPassword() &&
                !WritePowerOnPassword(writer, project.GetData().GetPowerOnPassword(),
                                        project.GetData().GetPowerOnPasswordVersion()))
            {
                Log.Error(StringDecoder.GetString(1914266873));
                return false;
            }
            result = true;
        }
        catch (Exception exception)
        {
            exception.ToString();
            // An exception in any writer reaches the caller only as false, with no log entry.
            // ExportProject then shows message 5639.
            return false;
        }
        return result;
    }

    /// <summary>
    /// Добавление информации о программе
    /// </summary>
    /// <param name="writer">Объект для подготовки данных к сохранению <see cref="XmlWriter"/></param>
    private static bool WriteProductAttribute(XmlWriter writer)
    {
        string product;
        try
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            // GetCustomAttribute returns null when the executing assembly has no
            // AssemblyProductAttribute. Reading Product then throws, and the method returns false.
            AssemblyProductAttribute attribute = (AssemblyProductAttribute) Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));

            product = attribute.Product.ToString();

            // The product name comes from the assembly that holds this code, not from the project
            // data.
            WriteElement(writer, StringDecoder.GetString(1914245477), product);
            return true;
        }
        catch (Exception exception)
        {
            exception.ToString();
        }
        return false;
    }

    /// <summary>
    /// Добавляет информацию о модели и версии к проекту
    /// </summary>
    /// <param name="writer">Объект для подготовки данных к сохранению <see cref="XmlWriter"/></param>
    /// <param name="model">данные модели</param>
    /// <param name="version">версия данных</param>
    private static bool WriteModelElement(XmlWriter writer, ArchiveEntryRecord model, byte version)
    {
        bool result;
        try
        {
            // Writes a model element with, in order, a version child, a sub-element holding the
            // model code, and a firmware sub-element holding the major and minor numbers.
            writer.WriteStartElement(StringDecoder.GetString(1914266774));
            WriteElement(writer, StringDecoder.GetString(1914267235), version.ToString());

            writer.WriteStartElement(StringDecoder.GetString(1914266759));
            WriteElement(writer, StringDecoder.GetString(1914266763),
                         model.GetModel().ModelCode.ToString());

            // This closes the model-code sub-element before the firmware one opens. The two closes
            // below end the firmware element and then the outer model element.
            writer.WriteEndElement();
            writer.WriteStartElement(StringDecoder.GetString(1914266811));
            WriteElement(writer, StringDecoder.GetString(1914266704), model.GetFirmwareVersion().GetMajor().ToString());

            WriteElement(writer, StringDecoder.GetString(1914266694), model.GetFirmwareVersion().GetMinor().ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
            result = true;
        }
        catch (Exception exception)
        {
            exception.ToString();
            // If any getter throws, the elements already opened stay open. WriteProject logs the
            // error, and ExportProject closes those elements through WriteEndDocument.
            return false;
        }
        return result;
    }
}
