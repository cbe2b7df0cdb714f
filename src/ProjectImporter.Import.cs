/*
 * Imports an encrypted XML project export into a new project window inside the main MDI form.
 * ImportProject lets the user pick a file and reuses the active editor's password when that editor
 * shows the same path. DecryptProjectFile strips the 16-byte file signature and retries
 * decryption, prompting for a password until it succeeds or the user cancels. The decrypted XML
 * gives the model and dimensions that seed the new-project wizard, and each section enabled in the
 * new project's options is then read into its data, in a fixed order. The small text helpers
 * return null instead of throwing, and ApplyNodeSettings maps one settings node onto general
 * settings data under per-value flags.
 */
using System;
using System.Text;
using System.Xml;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using Pelratix.App.BaseClass.Datas;

internal sealed partial class ProjectImporter
{
    /// <summary>
    /// Реализует логику выбора файла для открытия, открывает его и инициализирует все необходимые объекты
    /// структуры проекта, готовя их к дальнейшей работе.
    /// </summary>
    /// <param name="form">Главная форма приложения (также является MDI-контейнером).</param>
    /// <returns>Логическое значение, показывающее, корректно ли был открыт файл проекта.</returns>
    public static bool ImportProject(Form form)
    {
        // работаем только с MDI-контейнером
        if (form != null &&
            form.IsMdiContainer)
        {
            // формируем окно выбора файла для открытия,
            // настраиваем нужные параметры
            OpenFileDialog fileDialog = new OpenFileDialog();
            // The dialog opens in the folder that AppDataPaths supplies and shows only its filter.
            // The three Check/Validate flags make the dialog itself reject names of missing files
            // or folders, so FileName names an existing file whenever OK comes back.
            fileDialog.InitialDirectory = AppDataPaths.GetAppDataFolder();
            fileDialog.Filter = AppDataPaths.GetExportFilter();
            fileDialog.ValidateNames = true;
            fileDialog.CheckFileExists = true;
            fileDialog.CheckPathExists = true;
            // если во всплывающее окно не нажали Закрыть
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // activeEditor stays null unless the active MDI child is a ProjectEditorForm; it
                // is used only to fetch a known password.
                ProjectEditorForm activeEditor =
                    null;
                string current = fileDialog.FileName;
                // pass starts empty. It is filled only when the active editor already shows
                // exactly this path, so re-importing the file being edited can decrypt on the
                // first try with no prompt. In every other case the empty password makes
                // DecryptProjectFile fall through to the password dialog after its first failed
                // attempt.
                string pass = string.Empty;
                if (form.ActiveMdiChild != null)
                {
                    if (form.ActiveMdiChild is ProjectEditorForm)
                    {
                        activeEditor =
                            form.ActiveMdiChild as ProjectEditorForm;
                        // The paths are compared as plain strings, so the same file reached
                        // through a path with different case or form counts as another file and no
                        // password is reused.
                        if (activeEditor.GetFilePath() == current)
                        {
                            pass = activeEditor.GetProject().GetData().GetBuffer().GetPassword();
                        }
                    }
                }
                Byte[] bytes = null;
                // pass goes by ref, so the password that finally worked, possibly one typed into
                // the dialog, comes back here and is later stored in the new project's buffer.
                // bytes is filled only when true is returned. False covers an unreadable file, a
                // file of 48 bytes or fewer, a missing signature, or a cancelled password dialog.
                if (!DecryptProjectFile(form, ref pass, current, ref bytes))
                {
                    return false;
                }
                MemoryStream ms =
                    new MemoryStream(bytes);
                XmlDocument doc =
                    new XmlDocument();
                // The load runs before the try below. An XmlException raised by decrypted bytes
                // that are not well-formed XML therefore reaches the caller instead of becoming a
                // false result. Once the document is parsed the stream is no longer needed and is
                // disposed.
                doc.Load(ms);
                ms.Dispose();

                // Both stay null until ReadModelElement fills them, and the wizard below receives
                // them as its starting values.
                ProductModel model = null;
                Dimensions dimensions = null;
                // Any exception thrown inside this block is caught at its end and the method then
                // returns false. The project built so far is dropped, and no window is opened for
                // it.
                try
                {
                    Log.Info("2");
                    if (ReadModelElement(ref doc, ref model, ref dimensions))
                    {
                        NewProjectDialog wizard =
                            new NewProjectDialog(model, dimensions);
                        // The wizard may change the model and version. Project.Create takes the
                        // wizard's choices, not the values read from the file, and the section
                        // readers below then use the version numbers of that new project.
                        if (wizard.ShowDialog(form) == DialogResult.OK)
                        {
                            Project project =
                                Project.Create(wizard.GetModel(), wizard.GetVersion(), true);
                            // From here on, each section is read only when the new project's
                            // options include it, and each check is independent of the others. The
                            // first reader that fails logs a code and returns false, so a later
                            // section is never read after an earlier one fails.
                            if (project.GetData().GetOptions().IncludeGeneralSettings())
                            {
                                // The decrypting password is set on the buffer before
                                // ReadGeneralSettings fills that same buffer, so the imported
                                // project keeps the password that opened the file.
                                project.GetData().GetBuffer().SetPassword(pass);
                                if (!ReadGeneralSettings(ref doc, project.GetData().GetBuffer(), project.GetData().GetOptions(), project.GetData().GetGeneralSettingsVersion()))
                                {
                                    Log.Error("3");
                                    return false;
                                }
                            }

                            if (project.GetData().GetOptions().IncludeButtonSettings())
                            {
                                if (!ReadButtonSettings(ref doc, project.GetData().GetButtonSettings(),
                                    project.GetData().GetOptions(), project.GetData().GetOptions(),
                                        project.GetData().GetButtonSettingsVersion()))
                                {
                                    Log.Error("4");
                                    return false;
                                }
                            }

                            if (project.GetData().GetOptions().IncludeShortMessages())
                            {
                                if (!ReadShortMessages(ref doc, project.GetData().GetShortMessages(),
                                    project.GetData().GetOptions(), project.GetData().GetShortMessagesVersion()))
                                {
                                    Log.Error("5");
                                    return false;
                                }
                            }

                            if (project.GetData().GetOptions().IncludeMenuSettings())
                            {
                                if (!ReadMenuSettings(ref doc, project.GetData().GetMenuSettings(),
                                    project.GetData().GetOptions(), project.GetData().GetMenuSettingsVersion()))
                                {
                                    Log.Error("6");
                                    return false;
                                }
                            }

                            if (project.GetData().GetOptions().IncludeGpsSettings())
                            {
                                if (!ReadGpsSettings(ref doc, project.GetData().GetGpsSettings(),
                                    project.GetData().GetOptions(), project.GetData().GetGpsSettingsVersion()))
                                {
                                    Log.Error(StringDecoder.GetString(1914267221));
                                    return false;
                                }
                            }

                            if (project.GetData().GetOptions().IncludeSignalingSystem())
                            {
                                // node is the document root, found with the same selector that
                                // every section uses. A missing signaling child skips the section
                                // silently. A missing root makes node null, the call throws, and
                                // the catch below turns that into false.
                                XmlNode node =
                                    doc.SelectSingleNode(StringDecoder.GetString(1914267202));
                                XmlNode node2 =
                                    node.SelectSingleNode(StringDecoder.GetString(1914267253));
                                if (node2 != null)
                                {
                                    // Before the settings are applied, the stored version text is
                                    // compared with the version this program expects. Another
                                    // version skips the section, as the section readers do.
                                    XmlElement xml = node2[StringDecoder.GetString(1914267235)];
                                    // If the section has no version element, xml is null and
                                    // reading InnerText throws, which ends the import as false.
                                    string value = xml.InnerText;
                                    if (project.GetData().GetSignalingSystemVersion().ToString() == value)
                                    {
                                        // ReadSignalingValues returns nothing to check, so only
                                        // the MDC and config entry readers can fail this section.
                                        // All three read from the same signaling node and write
                                        // into the same signaling-system object.
                                        ReadSignalingValues(node2, project.GetData().GetSignalingSystem(), project.GetData().GetOptions());
                                        if (project.GetData().GetOptions().IncludeMdcEntries())
                                        {
                                            if (!ReadMdcEntries(node2, project.GetData().GetSignalingSystem(), project.GetData().GetOptions(), project.GetData().GetMdcVersion()))
                                            {
                                                Log.Error("7");
                                                return false;
                                            }
                                        }
                                        if (project.GetData().GetOptions().IncludeConfigEntries())
                                        {
                                            if (!ReadConfigEntries(node2, project.GetData().GetSignalingSystem(), project.GetData().GetOptions(), project.GetData().GetConfigVersion()))
                                            {
                                                Log.Error("8");
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            if (project.GetData().GetOptions().IncludeChannels())
                            {
                                // Both address lists live under one channels node and are read
                                // into the same buffer. The first call passes false and the second
                                // passes true as the last argument, and each list has its own
                                // option flag.
                                XmlNode node =
                                    doc.SelectSingleNode(StringDecoder.GetString(1914267202));
                                XmlNode node2 =
                                    node.SelectSingleNode(StringDecoder.GetString(1914267193));
                                if (node2 != null)
                                {
                                    if (project.GetData().GetOptions().IncludeFirstChannelList())
                                    {
                                        XmlNode node4 =
                                            node2.SelectSingleNode(StringDecoder.GetString(1914267601));
                                        if (!ReadAddresses(node4, project.GetData().GetBuffer(), project.GetData().GetOptions(), project.GetData().GetChannelVersion(), false))
                                        {
                                            Log.Error("9");
                                            return false;
                                        }
                                    }
                                    if (project.GetData().GetOptions().IncludeSecondChannelList())
                                    {
                                        XmlNode node4 =
                                            node2.SelectSingleNode(StringDecoder.GetString(1914267617));
                                        if (!ReadAddresses(node4, project.GetData().GetBuffer(), project.GetData().GetOptions(), project.GetData().GetChannelVersion(), true))
                                        {
                                            Log.Error("10");
                                            return false;
                                        }
                                    }
                                }
                            }
                            if (project.GetData().GetOptions().IncludeChannelOptions())
                            {
                                // Unlike the other readers, the channel-option reader receives no
                                // options object, only the option set and its version.
                                if (!ReadRxGroups(ref doc, project.GetData().GetChannelOptionSet(), project.GetData().GetChannelOptionVersion()))
                                {
                                    Log.Error("11");
                                    return false;
                                }
                            }

                            int zonesVersion = 0;
                            XmlNode zonesNode;
                            XmlNode root;
                            XmlNodeList list;

                            // The version, the zones' layout version, comes from the project data, not from the file.
                            // It is passed to the reader together with the zones node.
                            if (project.GetData().GetOptions().IncludeCallGroups())
                            {
                                zonesVersion = project.GetData().GetCallGroupCount();
                                root = doc.SelectSingleNode(StringDecoder.GetString(1914267202));
                                zonesNode = root.SelectSingleNode(StringDecoder.GetString(1914267565));
                                // A file without a zones node skips this step and counts as
                                // success. Only a false result from ReadZones aborts the import.
                                if (zonesNode != null)
                                {
                                    if (!ReadZones(zonesNode,
                                        zonesVersion,
                                        project.GetData().GetCallGroups(),
                                        project.GetData().GetOptions()))
                                    {
                                        Log.Error("12");
                                        return false;
                                    }
                                }
                            }

                            // The same IncludeCallGroups flag drives a second pass over channel
                            // entries, which runs after the zones pass. Each entry only updates a
                            // signal that the project already holds.
                            if (project.GetData().GetOptions().IncludeCallGroups())
                            {
                                root = doc.SelectSingleNode(StringDecoder.GetString(1914267202));
                                XmlNode channelsNode = root.SelectSingleNode(StringDecoder.GetString(1914267507));
                                if (channelsNode != null)
                                {
                                    list = channelsNode.SelectNodes(StringDecoder.GetString(1914267499));
                                    // Entries whose number matches no signal are ignored, and no
                                    // new signal is created, unlike the item records further down.
                                    foreach (XmlNode channelNode in list)
                                    {
                                        // If the ID is missing, GetChildText returns null and
                                        // Convert.ToInt32 turns it into 0. Signal 0 is then looked
                                        // up.
                                        int number = Convert.ToInt32(GetChildText(channelNode, StringDecoder.GetString(1914265526)));
                                        SignalItem channel = project.GetData().GetCallGroups().GetSignalByNumber(number);
                                        if (channel != null)
                                        {
                                            // The source is set twice: first from the raw text of
                                            // one child, then from the parsed type of another.
                                            // Enum.Parse is case-sensitive and throws on null or
                                            // on an unknown name. For example, an entry without a
                                            // type element makes it throw ArgumentNullException,
                                            // which fails the whole import.
                                            channel.SignalSource(GetChildText(channelNode, StringDecoder.GetString(1914265475)));
                                            channel.SignalSource((SignalTypes)Enum.Parse(typeof(SignalTypes), GetChildText(channelNode, StringDecoder.GetString(1914267417))));
                                            // The parsed source picks the reader. A value of 0
                                            // goes to the digital reader, Analog goes to the
                                            // analog reader, and any other value goes to the mixed
                                            // reader. When IncludeSignals is off, each branch
                                            // calls Reset on the channel after its source and type
                                            // have already been set.
                                            if (channel.SignalSource() == 0)
                                            {
                                                if (project.GetData().GetOptions().IncludeSignals())
                                                {
                                                    ReadDigitalChannel(channelNode, channel, project.GetData().GetDigitalSettings());
                                                }
                                                else
                                                {
                                                    channel.Reset();
                                                }
                                            }
                                            else if (channel.SignalSource() == SignalTypes.Analog)
                                            {
                                                if (project.GetData().GetOptions().IncludeSignals())
                                                {
                                                    ReadAnalogChannel(channelNode, channel, project.GetData().GetAnalogSettings());
                                                }
                                                else
                                                {
                                                    channel.Reset();
                                                }
                                            }
                                            else
                                            {
                                                if (project.GetData().GetOptions().IncludeSignals())
                                                {
                                                    ReadMixedChannel(channelNode, channel, project.GetData().GetMixedSettings());
                                                }
                                                else
                                                {
                                                    channel.Reset();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (project.GetData().GetOptions().IncludeScanSettings())
                            {
                                if (!ReadScanSettings(ref doc, project.GetData().GetScanSettings(),
                                    project.GetData().GetOptions(), project.GetData().GetScanSettingsVersion()))
                                {
                                    Log.Error("15");
                                    return false;
                                }
                            }

                            if (project.GetData().GetOptions().IncludeItemRecords())
                            {
                                XmlNode node =
                                    doc.SelectSingleNode(StringDecoder.GetString(1914267202));
                                XmlNode node2 =
                                    node.SelectSingleNode(StringDecoder.GetString(1914267424));
                                if (node2 != null)
                                {
                                    // As in the signaling section, a missing version element makes
                                    // xml null, and reading InnerText then throws and fails the
                                    // import.
                                    XmlElement xml = node2[StringDecoder.GetString(1914267235)];
                                    string value = xml.InnerText;
                                    // Another version skips the section, as the section
                                    // readers do.
                                    if (project.GetData().GetItemRecordVersion().ToString() == value)
                                    {
                                        // Each record entry is matched to an item by its number.
                                        // If no item has that number, a new record is created and
                                        // added before its settings are read.
                                        int index = 0;
                                        XmlNodeList list2 = node2.SelectNodes(StringDecoder.GetString(1914266845));
                                        foreach (XmlNode node3 in list2)
                                        {
                                            // A missing ID gives null, and Convert.ToInt32(null)
                                            // returns 0, so the lookup then uses record number 0.
                                            index = Convert.ToInt32(GetChildText(node3, StringDecoder.GetString(1914265526)));
                                            ItemRecord record =
                                                project.GetData().GetItems().FindRecord(Convert.ToInt32(index));
                                            if (record == null)
                                            {
                                                // The new record is added to the items before
                                                // ReadScanList fills it. If that read fails, the
                                                // method returns false and the whole project is
                                                // dropped with the record.
                                                record = new ItemRecord();
                                                project.GetData().GetItems().AddRecord(record);
                                            }
                                            if (!ReadScanList(node3, record, project.GetData().GetOptions()))
                                            {
                                                Log.Error("16");
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            if (project.GetData().GetOptions().IncludePowerOnPassword())
                            {
                                if (!ReadPowerOnPassword(ref doc, project.GetData().GetPowerOnPassword(),
                                        project.GetData().GetPowerOnPasswordVersion()))
                                {
                                    Log.Error("17");
                                    return false;
                                }
                            }

                            // The window title comes from NextChildName and the model name the
                            // wizard returned, not from the imported file's name.
                            string fileName =
                                NextChildName(form, wizard.GetModel().ProductName);

                            // Commit(null) must succeed before any window opens. If it fails, the
                            // method returns false and the user sees nothing.
                            if (project.GetData().Commit(null))
                            {
                                // открываем окно проекта с полученным заголовком
                                OpenChild(form, project, fileName);
                                return true;
                            }
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception text is built and then discarded, so the caller only ever sees
                    // false.
                    ex.ToString();
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Реализует считывание и дешифрование файла проекта в массив байтов.
    /// </summary>
    /// <param name="form">Класс главной формы приложения.</param>
    /// <param name="pass">Пароль для расшифрования, если не прошел, то он будет запрошен интерфейсом у пользователя.</param>
    /// <param name="path">Путь для вычитывания файла.</param>
    /// <param name="data">Расшифрованные данные.</param>
    /// <returns>Логическое значение, показывающее, удалось ли вычитать и
    /// обработать файл проекта.</returns>
    static bool DecryptProjectFile(Form form, ref string pass, string path, ref byte[] data)
    {
        // Any I/O or decryption exception inside this method is swallowed, and the method returns
        // false for it.
        try
        {
            byte[] bytes;
            byte[] payload = null;
            FileStream fs =
                new FileStream(path, FileMode.Open, FileAccess.Read);
            // The whole file is read with a single Read call into a buffer sized from the stream
            // length, which is cast to int.
            bytes = new byte[fs.Length];
            fs.Read(bytes, 0, (int)fs.Length);
            fs.Close();

            if (bytes != null)
            {
                // проверка на наличие сигнатуры шифрования в начале
                // массива (16 байтов)
                if (bytes.Length > 48)
                {
                    // сравниваем байты в массиве с байтами шифрованного файла данных
                    byte[] signature =
                        new byte[16];
                    Array.Copy(bytes, signature, 16);
                    if (BytesEqual(signature, FileSignature))
                    {
                        // удаляем сигнатуру файла проекта
                        payload =
                            new byte[bytes.Length - 16];
                        Buffer.BlockCopy(bytes, 16, payload, 0, (bytes.Length - 16));
                    }
                    else
                    {
                        // A wrong signature ends the method at once, without any decryption
                        // attempt or password prompt.
                        return false;
                    }
                }
                else
                {
                    // A file of 48 bytes or fewer is cut short. No password is asked for.
                    return false;
                }
            }

            bool askPassword = false;
            // цикл на случай неверной попытки ввода старого пароля
            PasswordDialog passwordDialog =
                new PasswordDialog();
            // The loop has only two exits: a successful decryption returns true, and cancelling
            // the dialog breaks out, which leads to false.
            while (true)
            {
                // устанавливаем ключ по текущему паролю
                RadioProgrammer.SetEncryptionKey(pass);
                // расшифровываем данные
                data = RadioProgrammer.Decrypt(payload);

                // Once the password is empty, the askPassword flag is set and is never cleared. From
                // then on every failed attempt shows the password dialog instead of retrying
                // silently.
                if (string.IsNullOrEmpty(pass))
                {
                    askPassword = true;
                }

                // проверка успешности расшифровывания
                if (data == null)
                {
                    // A non-empty password that fails is cleared rather than shown to the user.
                    // The next pass then runs with an empty password, sets the askPassword flag and
                    // opens the dialog. For example, a wrong reused password costs one extra
                    // decrypt attempt before the first prompt.
                    if (!askPassword)
                    {
                        // неверный пароль, ошибка расшифровывания
                        // - сбрасываем пароль
                        pass = string.Empty;
                    }
                    else
                    {
                        // если не было дешифрования, то выводим требование
                        // ввести пароль
                        Console.Beep();
                        // The same dialog instance is shown on every failed round. Any result
                        // other than OK counts as cancel.
                        if (passwordDialog.ShowDialog(form) != DialogResult.OK)
                        {
                            // если вышли по кнопке отмены - прерываем
                            break;
                        }
                        // The typed password, even an empty one, is tried on the next pass. Since
                        // askPassword is already set by then, another failure simply prompts
                        // again.
                        pass = passwordDialog.GetPassword();
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        catch { }
        // если не удалось сформировать массив байтов, сообщаем о неудаче
        return false;
    }

    /// <summary>
    /// Извлекает текст заданного элемента.
    /// </summary>
    /// <param name="xml">Элемент.</param>
    /// <returns>Текст элемента или null при ошибке.</returns>
    static string GetElementText(XmlElement xml)
    {
        // A null element makes InnerText throw, and the catch turns that into null. For an
        // existing element, InnerText gives an empty string rather than null, so null here means
        // that no element was passed.
        try
        {
            string value =
                xml.InnerText;
            if (value != null)
            {
                return value;
            }
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Извлекает текст заданного узла.
    /// </summary>
    /// <param name="node">Узел.</param>
    /// <returns>Текст узла или null при ошибке.</returns>
    static string GetNodeText(XmlNode node)
    {
        // This behaves the same as GetElementText but accepts any XmlNode. A null node yields
        // null, and an existing node yields its text, which may be empty.
        try
        {
            string value =
                node.InnerText;
            if (value != null)
            {
                return value;
            }
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Считывает дочерний элемент согласно заданной секции и строковому идентификатору
    /// и извлекает его текст.
    /// </summary>
    /// <param name="nodes">Корневая секция.</param>
    /// <param name="record">Строковый идентификатор.</param>
    /// <returns>Текст элемента или null, если его нет.</returns>
    static string GetChildText(XmlNode nodes, string record)
    {
        // The indexer returns the first child element with that name, or null when there is none,
        // and GetElementText maps a null element to null. Callers pass the result to Convert:
        // Convert.ToInt32(null) gives 0 and Convert.ToBoolean(null) gives false, so a missing
        // child reads as zero or false.
        try
        {
            XmlElement xml = nodes[record];
            string value = GetElementText(xml);
            if (value != null)
            {
                return value;
            }
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Считывает из файла проекта модель изделия и размеры поля.
    /// </summary>
    /// <param name="doc">Файл проекта.</param>
    /// <param name="model">Модель изделия.</param>
    /// <param name="dimensions">Размеры полей.</param>
    /// <returns>Логическое значение успешности считывания.</returns>
    static bool ReadModelElement(ref XmlDocument doc, ref ProductModel model, ref Dimensions dimensions)
    {
        XmlElement xml;
        XmlNode root;
        XmlNode node;
        XmlNode node2;
        try
        {
            // работает XmlNode.SelectSingleNode(string xpath),
            // который возвращает первый дочерний узел
            // XmlNode, соответствующий выражению XPath xpath
            root = doc.SelectSingleNode(StringDecoder.GetString(1914267202));

            // The path runs root, then the model section, then its children. A missing node at any
            // step makes the next member access throw, and the method returns false.
            node = root.SelectSingleNode(StringDecoder.GetString(1914266774));
            xml = node[StringDecoder.GetString(1914267235)];
            string check = xml.InnerText;

            node2 = node.SelectSingleNode(StringDecoder.GetString(1914266759));
            xml = node2[StringDecoder.GetString(1914266763)];
            string modelCode = xml.InnerText;
            // The model is looked up by the code text found in the file. The method still returns
            // true whatever FindModel returns.
            model = ModelCatalog.FindModel(modelCode);

            node2 = node.SelectSingleNode(StringDecoder.GetString(1914266811));
            xml = node2[StringDecoder.GetString(1914266704)];
            // The firmware major is passed as the height and the minor as the width, in that
            // order, to the Dimensions constructor.
            int height =
                int.Parse(xml.InnerText);
            xml = node2[StringDecoder.GetString(1914266694)];
            int width =
                int.Parse(xml.InnerText);

            dimensions =
                new Dimensions(height, width);

            return true;
        }
        catch (Exception ex)
        {
            // The exception is discarded, and the caller only learns that the read failed.
            ex.ToString();
        }
        return false;
    }

    /// <summary>
    /// Условный метод-обработчик для считывания
    /// режимов в окне открытия проекта.
    /// </summary>
    /// <param name="doc">XML-файл проекта.</param>
    /// <param name="dataControl">Класс настроек, в который записываются значения.</param>
    /// <param name="dataSet">Класс признаков, какие настройки считывать.</param>
    /// <returns>Логическое значение, показывающее, удалось ли вычитать параметр.</returns>
    static bool ApplyNodeSettings(ref XmlDocument doc, GeneralSettingsData dataControl, ProjectOptions dataSet, byte record)
    {
        string value;
        try
        {
            // Unlike the other readers, this one selects its nodes with literal paths. A missing
            // section node makes node1 null, the next call throws, and the method returns false. A
            // missing openlue node skips everything and returns true with nothing changed.
            XmlNode node1 = doc.SelectSingleNode(@"section");
            XmlNode node = node1.SelectSingleNode(@"openlue");
            if (node != null)
            {
                XmlElement xml = node[StringDecoder.GetString(1914267235)];
                // The version text is stored in value and then overwritten by the first flagged
                // read. The method does not compare it with any version number.
                value = xml.InnerText;
                if (dataSet.ShowWizQuestion())
                {
                    // Each flagged value is fetched by GetChildText and converted here. A missing
                    // child becomes false or 0. Text that Convert cannot parse throws, and the
                    // method returns false, but the setters that already ran keep their values.
                    value = GetChildText(node, "wizquestion");
                    dataControl.SetWizQuestion(Convert.ToBoolean(value));
                }
                if (dataSet.ShowLueFormSize())
                {
                    value = GetChildText(node, StringDecoder.GetString(1914266653));
                    dataControl.SetLueFormSize(Convert.ToInt32(value));
                }
                if (dataSet.ShowFormSizeMode())
                {
                    value = GetChildText(node, StringDecoder.GetString(1914266632));
                    dataControl.SetOpenMode(Convert.ToInt32(value));
                }
                if (dataSet.ShowOpenMode())
                {
                    // The raw child text, possibly null, goes straight to this setter without
                    // conversion. The same applies to the end-sync, load-mode and same-form-view
                    // values below.
                    dataControl.SetOpenMode(GetChildText(node, StringDecoder.GetString(1914265475)));
                }
                if (dataSet.ShowDetailForm())
                {
                    value = GetChildText(node, "detailform");
                    dataControl.SetDetailForm(Convert.ToBoolean(value));
                }
                if (dataSet.ShowAutoAnalysis())
                {
                    value = GetChildText(node, "autoanalysis");
                    dataControl.SetAutoAnalysis(Convert.ToBoolean(value));
                }
                // This value is read and set on every call, whatever the flags say, so a missing
                // element always sets it to false.
                value = GetChildText(node, "autoberashift");
                dataControl.SetAutoBeraShift(Convert.ToBoolean(value));
                if (dataSet.ShowDelayBefore())
                {
                    value = GetChildText(node, "delaybef");
                    dataControl.SetDelayBefore(Convert.ToBoolean(value));
                }
                if (dataSet.ShowDelayAfter())
                {
                    value = GetChildText(node, "delayaf");
                    dataControl.SetDelayAfter(Convert.ToBoolean(value));
                }
                if (dataSet.ShowSignPosUpdate())
                {
                    value = GetChildText(node, "signposupdate");
                    dataControl.SetAutoBeraShift(Convert.ToInt32(value));
                }
                if (dataSet.ShowSignAskDelete())
                {
                    value = GetChildText(node, "signaskdel");
                    dataControl.SetSignAskDelete(Convert.ToInt32(value));
                }
                if (dataSet.ShowSameFormSize())
                {
                    value = GetChildText(node, "sameformsize");
                    dataControl.SetSameFormSize(Convert.ToInt32(value));
                }
                if (dataSet.ShowWizQuestMode())
                {
                    value = GetChildText(node, "wizquestmode");
                    dataControl.SetWizQuestMode(Convert.ToBoolean(value));
                }
                if (dataSet.ShowAnalysisMode())
                {
                    value = GetChildText(node, "analysismode");
                    dataControl.SetDelayBefore(Convert.ToInt32(value));
                }
                if (dataSet.ShowBeginSynch())
                {
                    value = GetChildText(node, "begsynch");
                    dataControl.SetDetailForm(Convert.ToInt32(value));
                }
                if (dataSet.ShowEndSynch())
                {
                    dataControl.SetDelayAfter(GetChildText(node, "endsynch"));
                }
                if (dataSet.ShowLoadMode())
                {
                    dataControl.SetAutoAnalysis(GetChildText(node, "loadprpmode"));
                }
                if (dataSet.ShowAutoDetectMode())
                {
                    value = GetChildText(node, "autodetectmode");
                    dataControl.SetAutoDetectMode(Convert.ToInt32(value));
                }
                if (dataSet.ShowMinRangeCalcMode())
                {
                    value = GetChildText(node, "minrangecalcmode");
                    dataControl.SetSignAskDelete(Convert.ToBoolean(value));
                }
                if (dataSet.ShowDefaultDetectTime())
                {
                    value = GetChildText(node, "defaultdetecttime");
                    dataControl.SetDelayAfter(Convert.ToInt32(value));
                }
                if (dataSet.ShowSignShape())
                {
                    value = GetChildText(node, "signoshape");
                    dataControl.SetWizQuestMode(Convert.ToInt32(value));
                }
                if (dataSet.ShowSameFormView())
                {
                    dataControl.SetWizQuestion(GetChildText(node, "sameformview"));
                }
                if (dataSet.ShowPrimaryMode())
                {
                    value = GetChildText(node, "primarymode");
                    dataControl.SetWizQuestion(Convert.ToInt32(value));
                }
                if (dataSet.ShowResetMode())
                {
                    value = GetChildText(node, "resetmode");
                    dataControl.SetResetMode(Convert.ToInt32(value));
                }
                if (dataSet.ShowDefaultSchValue())
                {
                    value = GetChildText(node, "defaultschvalue");
                    dataControl.SetDefaultSchValue(Convert.ToInt32(value));
                }
                // The flags below are checked only when the options report extended settings.
                // Without them, these elements are ignored even when the file contains them.
                if (dataSet.HasExtendedSettings())
                {
                    if (dataSet.ShowDefaultSchUnit())
                    {
                        value = GetChildText(node, "defaultschum");
                        dataControl.SetDefaultSchValue(Convert.ToBoolean(value));
                    }
                    if (dataSet.ShowMinimizedForm())
                    {
                        value = GetChildText(node, "minimizedform");
                        dataControl.SetAutoDetectMode(Convert.ToBoolean(value));
                    }
                    if (dataSet.ShowMaximizedForm())
                    {
                        value = GetChildText(node, "maximizedform");
                        dataControl.SetLueFormSize(Convert.ToBoolean(value));
                    }
                    if (dataSet.ShowDependencyForm())
                    {
                        value = GetChildText(node, "dependencyform");
                        dataControl.SetDependencyForm(Convert.ToInt32(value));
                    }
                    if (dataSet.ShowLueFormNormSize())
                    {
                        value = GetChildText(node, "lueformnormsize");
                        dataControl.SetLueFormNormSize(Convert.ToInt32(value));
                    }
                    if (dataSet.ShowCreateSize())
                    {
                        value = GetChildText(node, "creatensize");
                        dataControl.SetResetMode(Convert.ToBoolean(value));
                    }
                    if (dataSet.ShowOpenCount())
                    {
                        value = GetChildText(node, "openncount");
                        dataControl.SetOpenCount(Convert.ToInt32(value));
                    }
                }
            }
            // True means only that no exception occurred. Values whose flags were off, and every
            // value when openlue is missing, are left as they were.
            return true;
        }
        catch (Exception ex)
        {
            // The exception is dropped, and the caller gets false.
            ex.ToString();
        }
        return false;
    }
}
