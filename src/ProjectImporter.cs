/*
 * Reads and writes encrypted project files for a radio programming tool and opens each project as
 * an MDI child editor window. On export, TryExport writes a 16-byte signature, an encrypted
 * device-info packet and an encrypted body. The body is a random GUID followed by the framed
 * section packets from Serialize. On import, OpenProject reads the file and OpenProjectData calls
 * TryOpenEncrypted, which checks the signature, finds the password by retrying and prompting, and
 * replays the packets into a new Project through VerifyBlocks. The loaded image then either
 * refreshes an editor already showing that file with the same model and version, or opens a new
 * child. RadioProgrammer's encryption key is shared state, so each encrypt or decrypt must follow
 * SetEncryptionKey with the right password.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

internal sealed partial class ProjectImporter
{
    /// <summary>
    /// Every exported file starts with these 16 bytes, and TryOpenEncrypted compares a file's first
    /// 16 bytes against them before it tries to decrypt anything.
    /// </summary>
    private static readonly byte[] FileSignature = new byte[16];

    static ProjectImporter()
    {
        // The decoded text is turned into ASCII bytes and copied to the start of the 16-byte
        // array, so it must be no longer than 16 bytes, or CopyTo throws and the type cannot be
        // initialized.
        byte[] keyBytes = System.Text.ASCIIEncoding.ASCII.GetBytes(StringDecoder.GetString(1914265951));

        keyBytes.CopyTo(FileSignature, 0);
    }

    /// <summary>
    /// Производит в байтовый массив все данные из устройства
    /// </summary>
    /// <param name="project">Устройство</param>
    /// <param name="data">Байтовый массив с данными из устройства</param>
    /// <returns>true - успех, false - нет</returns>
    internal static bool TryExport(Project project, out byte[] data)
    {
        try
        {
            if (project != null)
            {
                // The project's stored password becomes the key for both encrypted parts below, so
                // the file opens without a prompt only when TryOpenEncrypted is given this same
                // password.
                string password = project.GetImage().GetConfig().GetPassword();

                RadioProgrammer.SetEncryptionKey(password);

                List<byte> result = new List<byte>();

                List<byte> body = new List<byte>();

                byte[] block;

                project.GetImage();

                result.AddRange(FileSignature);

                // The device-info payload is wrapped twice, first as a DeviceInfo section packet
                // with version 0 and then in a data-marker frame, and is then encrypted on its
                // own. TryOpenEncrypted reads this encrypted part as the 32 bytes that follow the
                // signature.
                block = PayloadBuilder.Build(project.GetImage().GetDeviceInfo());

                block = PacketBuilder.BuildPacket(ConfigSection.DeviceInfo, 0, block);

                block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                block = RadioProgrammer.Encrypt(block);

                result.AddRange(block);

                // The body starts with 16 random GUID bytes, so two exports of the same project
                // differ. VerifyBlocks skips these 16 bytes by starting its scan at offset 16.
                body.AddRange(Guid.NewGuid().ToByteArray());

                // If Serialize fails it returns null, AddRange then throws, and the catch below
                // makes the export return false with null data.
                body.AddRange(Serialize(project));

                block = RadioProgrammer.Encrypt(body.ToArray());

                result.AddRange(block);

                data = result.ToArray();

                return true;
            }
        }
        catch
        {
        }

        data = null;

        return false;
    }

    /// <summary>
    /// Запустить с проверкой пароля от программы
    /// </summary>
    /// <param name="owner">Владелец</param>
    /// <param name="password">Пароль</param>
    /// <param name="data">Машиночитаемые данные</param>
    /// <param name="project">Устройтсво с введёнными параметрами</param>
    /// <returns>true - успех, false - нет</returns>
    internal static bool TryOpenEncrypted(Form owner, string password, byte[] data, out Project project)
    {
        byte[] header;
        byte[] encryptedHeader;
        try
        {
            // The file needs more than 48 bytes: 16 of signature, 32 of encrypted header, and at
            // least one byte of encrypted body.
            if (data != null && data.Length > 48)
            {
                header = new byte[16];

                Array.Copy(data, header, header.Length);

                if (ProjectImporter.BytesEqual(header, ProjectImporter.FileSignature))
                {
                    encryptedHeader = new byte[32];

                    // Bytes 16 to 47 are copied out once and decrypted again on each pass of the
                    // password loop.
                    Array.Copy(data, 16, encryptedHeader, 0, encryptedHeader.Length);

                    PasswordDialog passwordDialog = new PasswordDialog();

                    // The loop tries the password it was given first. If that fails it tries an
                    // empty password. Once the password is empty, askPassword is set, and each
                    // further failure beeps and shows the dialog. For example, a stale password
                    // "abc" fails, the second pass uses "", and if that fails too the user is
                    // asked until decryption works or they cancel.
                    bool askPassword = false;

                    while (true)
                    {
                        RadioProgrammer.SetEncryptionKey(password);

                        // The key must be set before Decrypt. A null result is taken as a wrong
                        // password, not as a damaged file.
                        header = RadioProgrammer.Decrypt(encryptedHeader);

                        if (string.IsNullOrEmpty(password))
                        {
                            askPassword = true;
                        }

                        if (header == null)
                        {
                            if (askPassword == false)
                            {
                                // This retry is made only once, because on the next pass the empty
                                // password sets askPassword.
                                password = string.Empty;
                            }
                            else
                            {
                                System.Console.Beep();

                                if (passwordDialog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
                                {
                                    password = passwordDialog.GetPassword();
                                }
                                else
                                {
                                    project = null;
                                    Log.Write(StringDecoder.GetString(1914265930));
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            byte[] keyId = new byte[16];

                            // Bytes 8 to 23 of the decrypted header are the 16-byte key that
                            // PayloadReader looks up to get the archive entry, which gives the
                            // model and version for the new project.
                            Array.Copy(header, 8, keyId, 0, 16);

                            ArchiveEntryRecord entry;

                            if (PayloadReader.TryFind(keyId, out entry))
                            {
                                project = Project.Create(entry.GetModel(), entry.GetVersion(), false);

                                project.GetImage().Apply(entry);

                                // Everything after byte 48 is the encrypted body. It is decrypted
                                // with the key that has just worked for the header.
                                header = new byte[data.Length - 48];

                                Array.Copy(data, 48, header, 0, header.Length);

                                data = RadioProgrammer.Decrypt(header);

                                if (VerifyBlocks(data, project))
                                {
                                    // The password is saved into the loaded configuration only
                                    // after every block has been applied, so a later export of
                                    // this project uses the same password.
                                    project.GetImage().GetConfig().SetPassword(password);
                                    return true;
                                }
                            }

                            // Reaching this line means the header decrypted, but either the key
                            // lookup or block verification failed. A different password is not
                            // tried; the loop ends and false is returned with a null project.
                            break;
                        }
                    }
                }
            }
        }
        catch
        {
            // Any exception inside, including an index out of range in VerifyBlocks on a malformed
            // body, ends up here as a false result.
            project = null;
            return false;
        }

        project = null;
        return false;
    }

    /// <summary>
    /// Обработка устройства
    /// </summary>
    /// <param name="data">Машиночитаемые данные</param>
    /// <param name="project">Устройство</param>
    /// <returns>true - успех, false - нет</returns>
    private static bool VerifyBlocks(byte[] data, Project project)
    {
        // Scanning starts at 16 to skip the GUID that TryExport puts in front of the packets.
        int offset = 16;
        int length = 0;

        if (data.Length >= 6)
        {
            // Each frame has a start marker at offset, a data marker at offset+1, a length read
            // from offset+2, and an end marker at offset+5+length, for 6+length bytes in all. For
            // example, a length of 10 puts the end marker at offset+15 and moves the next frame to
            // offset+16. The loop stops once fewer than seven bytes remain, and those trailing
            // bytes are not checked.
            while ((offset + 6) < data.Length)
            {
                // A missing start or data marker ends the whole load as a failure; the scanner
                // never skips forward to look for the next frame.
                if ((data[offset] == FrameMarkers.GetStartMarker()) && (data[offset + 1] == FrameMarkers.GetDataMarker()))
                {
                    length = ByteConverter.GetLength(data, offset + 2);

                    if (data[offset + 5 + length] == FrameMarkers.GetEndMarker())
                    {
                        byte[] block = new byte[6 + length];

                        Array.Copy(data, offset, block, 0, block.Length);

                        // Each complete frame, markers included, is handed to RadioProgrammer,
                        // which checks it and writes it into the project image. Frames are applied
                        // in file order, so they follow the section order Serialize wrote.
                        if (RadioProgrammer.ValidateAndApplyImage(block, project.GetImage()))
                        {
                            offset += block.Length;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // A body that holds only the GUID and no frames also ends here and counts as success.
            return true;
        }

        // Data shorter than 6 bytes is rejected outright.
        return false;
    }

    /// <summary>
    /// Сохраняет параметры устройства в байтовый массив
    /// </summary>
    /// <param name="project">Указатель на устройство</param>
    /// <returns>Байтовый массив с сохранёнными параметрами устройства</returns>
    internal static byte[] Serialize(Project project)
    {
        try
        {
            if (project != null)
            {
                // Every section goes through the same three steps: build the payload, wrap it in a
                // packet tagged with its section and the image's version number for that section,
                // then frame it with the data marker. VerifyBlocks expects exactly this frame
                // layout when it reads the packets back.
                List<byte> result = new List<byte>();

                ImageData image = project.GetImage();

                // The order is fixed: identity, general settings, button settings, short messages,
                // the optional menu, power-on password and GPS sections, signaling, MDC entries,
                // red alerts, analog and digital addresses, receive groups, zones, channels, scan
                // settings, and scan items.
                byte[] block = PayloadBuilder.Build(project.GetImage().GetDeviceInfo().GetIdentity());

                block = PacketBuilder.BuildPacket(ConfigSection.IdentityInfo, 0, block);

                block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                result.AddRange(block);

                block = PayloadBuilder.Build(image.GetGeneralSettingsVersion(), project.GetImage().GetConfig());

                block = PacketBuilder.BuildPacket(ConfigSection.GeneralSettings, image.GetGeneralSettingsVersion(), block);

                block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                result.AddRange(block);

                // Button settings, like zones further down, are built with the whole project as an
                // extra argument, unlike most other sections.
                block = PayloadBuilder.Build(image.GetButtonSettingsVersion(), project.GetImage().GetButtonSettings(), project);

                block = PacketBuilder.BuildPacket(ConfigSection.ButtonSettings, image.GetButtonSettingsVersion(), block);

                block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                result.AddRange(block);

                List<Cell> messages = project.GetImage().GetShortMessages().GetItems();

                foreach (Cell message in messages)
                {
                    block = PayloadBuilder.Build(image.GetShortMessageVersion(), message);

                    block = PacketBuilder.BuildPacket(ConfigSection.ShortMessage, image.GetShortMessageVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                // The menu, power-on password and GPS sections are written only when the image's
                // feature set reports them. A model without a feature therefore gets no packet for
                // it.
                if (project.GetImage().GetFeatures().HasMenu())
                {
                    block = PayloadBuilder.Build(image.GetMenuSettingsVersion(), project.GetImage().GetMenuSettings());

                    block = PacketBuilder.BuildPacket(ConfigSection.MenuSettings, image.GetMenuSettingsVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                if (project.GetImage().GetFeatures().HasPowerOnPassword())
                {
                    block = PayloadBuilder.Build(image.GetPowerOnPasswordVersion(), project.GetImage().GetPowerOnPassword());

                    block = PacketBuilder.BuildPacket(ConfigSection.PowerOnPwd, image.GetPowerOnPasswordVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                if (project.GetImage().GetFeatures().HasGps())
                {
                    block = PayloadBuilder.Build(image.GetGpsSettingsVersion(), project.GetImage().GetGpsSettings());

                    block = PacketBuilder.BuildPacket(ConfigSection.GPSSettings, image.GetGpsSettingsVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                block = PayloadBuilder.Build(image.GetSignalingVersion(), project.GetImage().GetSignaling());

                block = PacketBuilder.BuildPacket(ConfigSection.SignalingSystem, image.GetSignalingVersion(), block);

                block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                result.AddRange(block);

                List<MdcEntry> mdcEntries = project.GetImage().GetSignaling().GetMdcEntries();

                foreach (MdcEntry mdcEntry in mdcEntries)
                {
                    block = PayloadBuilder.Build(image.GetMdcVersion(), mdcEntry);

                    block = PacketBuilder.BuildPacket(ConfigSection.MDC, image.GetMdcVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                List<ProgramConfig> redAlerts = project.GetImage().GetSignaling().GetRedAlerts();

                foreach (ProgramConfig redAlert in redAlerts)
                {
                    block = PayloadBuilder.Build(image.GetRedAlertVersion(), redAlert);

                    block = PacketBuilder.BuildPacket(ConfigSection.DigitalRedAlert, image.GetRedAlertVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                List<ChannelSetting> addresses = project.GetImage().GetConfig().GetAnalogSignals();

                foreach (ChannelSetting address in addresses)
                {
                    block = PayloadBuilder.Build(image.GetAnalogAddressVersion(), address);

                    block = PacketBuilder.BuildPacket(ConfigSection.AnalogAddress, image.GetAnalogAddressVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                addresses = project.GetImage().GetConfig().GetDigitalSignals();

                foreach (ChannelSetting address in addresses)
                {
                    block = PayloadBuilder.Build(image.GetDigitalAddressVersion(), address);

                    block = PacketBuilder.BuildPacket(ConfigSection.DigitalAddress, image.GetDigitalAddressVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                List<ChannelOption> rxGroups = project.GetImage().GetRxGroups().GetAll();

                foreach (ChannelOption rxGroup in rxGroups)
                {
                    block = PayloadBuilder.Build(image.GetRxGroupVersion(), rxGroup);

                    block = PacketBuilder.BuildPacket(ConfigSection.RxGroup, image.GetRxGroupVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                foreach (CallGroup zone in project.GetImage().GetZones())
                {
                    block = PayloadBuilder.Build(image.GetZoneVersion(), zone, project);

                    block = PacketBuilder.BuildPacket(ConfigSection.Zone, image.GetZoneVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                // Zones are written first and then, in a second pass, every channel of every zone
                // in zone order. All zone packets therefore come before any channel packet.
                foreach (CallGroup zone in project.GetImage().GetZones())
                {
                    foreach (SignalItem channel in zone.GetSignals())
                    {
                        block = PayloadBuilder.Build(image.GetChannelVersion(), channel);

                        block = PacketBuilder.BuildPacket(ConfigSection.Channel, image.GetChannelVersion(), block);

                        block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                        result.AddRange(block);
                    }
                }

                block = PayloadBuilder.Build(image.GetScanSettingsVersion(), project.GetImage().GetScanSettings());

                block = PacketBuilder.BuildPacket(ConfigSection.ScanSettings, image.GetScanSettingsVersion(), block);

                block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                result.AddRange(block);

                List<ItemRecord> scanItems = project.GetImage().GetScanList().GetItems();

                foreach (ItemRecord scanItem in scanItems)
                {
                    block = PayloadBuilder.Build(image.GetScanVersion(), scanItem);

                    block = PacketBuilder.BuildPacket(ConfigSection.Scan, image.GetScanVersion(), block);

                    block = PacketBuilder.BuildFramedPacket(FrameMarkers.GetDataMarker(), block);

                    result.AddRange(block);
                }

                // Any exception in the steps above leads to null, and so does a null project.
                return result.ToArray();
            }
        }
        catch
        {
        }

        return null;
    }

    /// <summary>
    /// Сравнение массивов
    /// </summary>
    /// <param name="first">Массив 1</param>
    /// <param name="second">Массив 2</param>
    /// <returns>true - равны, false - нет</returns>
    private static bool BytesEqual(byte[] first, byte[] second)
    {
        // Both arrays being the same reference, including both null, counts as equal. After that,
        // one null or different lengths count as unequal, and otherwise the bytes are compared one
        // by one.
        if (first == second)
        {
            return true;
        }

        if (first == null || second == null || first.Length != second.Length)
        {
            return false;
        }

        for (int index = 0; index < first.Length; index++)
        {
            if (first[index] != second[index])
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Shows the model and version dialog, creates a fresh project with the third Create argument
    /// set to true (imports pass false), and opens it in a new child window. The window gets the
    /// first unused default file name and nothing is saved to disk.
    /// </summary>
    public static void NewProject(Form owner)
    {
        if (owner != null && owner.IsMdiContainer == true)
        {
            NewProjectDialog dialog = new NewProjectDialog();

            if (dialog.ShowDialog(owner) == DialogResult.OK)
            {
                Project project = Project.Create(dialog.GetModel(), dialog.GetVersion(), true);

                string fileName = NextChildName(owner, dialog.GetModel().ProductName);

                OpenChild(owner, project, fileName);
            }
        }
    }

    /// <summary>
    /// Определяет имя вновь добавляемого окна в главной форме
    /// </summary>
    /// <param name="owner">Главная форма</param>
    /// <param name="defaultName">Имя по умполчанию</param>
    /// <returns>Уникальное имя</returns>
    private static string NextChildName(Form owner, string defaultName)
    {
        string fileName = string.Empty;

        int number = 0;

        while (true)
        {
            number++;

            // Names are built as folder + default name + '-' + number + extension, with the number
            // counting up from 1. For a default name "X" the first candidate is "X-1" plus the
            // extension.
            fileName = AppDataPaths.GetAppDataFolder() + defaultName + '-' + number + AppDataPaths.GetProjectExtension();

            if (File.Exists(fileName) == false)
            {
                // A name is taken only when no file of that name exists and no open editor already
                // uses that path. This stops two unsaved new projects from getting the same name.
                if (ProjectImporter.HasChildNamed(owner, fileName) == false)
                {
                    break;
                }
            }
        }

        return fileName;
    }

    /// <summary>
    /// Проверяет, был ли файл открыт ранее
    /// </summary>
    /// <param name="owner">Основная форма</param>
    /// <param name="fileName">Имя проверяемого файла</param>
    /// <returns>true - существует, false - нет</returns>
    private static bool HasChildNamed(Form owner, string fileName)
    {
        if (owner != null && owner.IsMdiContainer == true)
        {
            ProjectEditorForm editor;

            foreach (Form child in owner.MdiChildren)
            {
                editor = null;

                try
                {
                    // A failed cast, meaning the child is not a project editor, is caught and that
                    // child is skipped.
                    editor = (ProjectEditorForm)child;
                }
                catch
                {
                    continue;
                }

                if (editor != null && editor.GetFilePath() == fileName)
                {
                    return true;
                }
            }

            return false;
        }

        return false;
    }

    /// <summary>
    /// Открывает новое окно с образом устройства
    /// </summary>
    /// <param name="owner">Указатель на главную форму</param>
    /// <param name="project">Указатель на образ устройства</param>
    /// <param name="fileName">Имя открываемого файла</param>
    private static void OpenChild(Form owner, Project project, string fileName)
    {
        // Nothing happens unless the owner is an MDI container.
        if (owner != null && owner.IsMdiContainer == true)
        {
            ProjectEditorForm editor = new ProjectEditorForm(project);

            // The editor is shown and wired up only if constructing it did not leave it disposed.
            if (editor.IsDisposed == false)
            {
                editor.MdiParent = owner;

                editor.SetFilePath(fileName);

                editor.ApplySavedFont();

                editor.Show();

                // The call on open comes after Show, so the new editor is already among the
                // parent's MDI children when they are counted. The FormClosed handler then updates
                // the menu again each time this editor closes.
                UpdateWindowMenu(editor, null);

                editor.FormClosed += new FormClosedEventHandler(UpdateWindowMenu);
            }
        }
    }

    private static void UpdateWindowMenu(object sender, FormClosedEventArgs e)
    {
        ProjectEditorForm editor = sender as ProjectEditorForm;

        if (editor == null)
        {
            return;
        }

        // A null e marks the call made on open from OpenChild. The window list is shown only when
        // at least two children are open.
        if (e == null)
        {
            if (editor.MdiParent.MdiChildren.Length > 1)
            {
                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;

                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
            }
            else
            {
                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;

                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
            }
        }
        else
        {
            // When e is set, the call comes from FormClosed and uses a threshold one higher,
            // treating the closing editor as still counted among the children.
            if (editor.MdiParent.MdiChildren.Length > 2)
            {
                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = true;

                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = true;
            }
            else
            {
                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Enabled = false;

                editor.MdiParent.MainMenuStrip.MdiWindowListItem.Visible = false;
            }
        }
    }

    /// <summary>
    /// Открывает окно из файла
    /// </summary>
    /// <param name="owner">Указатель ан главную форму</param>
    public static void OpenProject(Form owner)
    {
        if (owner != null && owner.IsMdiContainer == true)
        {
            OpenFileDialog dialog = new OpenFileDialog();

            dialog.InitialDirectory = AppDataPaths.GetAppDataFolder();

            dialog.Filter = AppDataPaths.GetProjectFilter();

            dialog.ValidateNames = true;

            dialog.CheckFileExists = true;

            dialog.CheckPathExists = true;

            // The dialog has no owner window, unlike the password and new-project dialogs, which
            // are shown over the owner.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                long remaining;

                FileStream stream;

                int offset;

                byte[] data;

                string fileName = dialog.FileName;

                // The whole file is read into memory and the decoded result is passed to
                // OpenProjectData; the stream is closed only when reading does not throw.
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                remaining = stream.Length;

                offset = 0;

                data = new byte[remaining];

                // Files longer than int.MaxValue bytes are read in int.MaxValue chunks, and the
                // last chunk takes whatever is left.
                while (remaining > 0)
                {
                    if (remaining > int.MaxValue)
                    {
                        stream.Read(data, offset, int.MaxValue);

                        offset += int.MaxValue;

                        remaining -= int.MaxValue;
                    }
                    else
                    {
                        stream.Read(data, offset, (int)remaining);

                        remaining = 0;
                    }
                }

                stream.Close();

                // A failed open, for any reason including a cancelled password prompt, shows one
                // localized error message.
                if (OpenProjectData(owner, data, fileName) == false)
                {
                    MessageHelper.ShowError(owner, LocalizedStrings.FindTextByCode(5650));
                }
            }
        }
    }

    /// <summary>
    /// Открывает окно с образом устройства из файла
    /// </summary>
    /// <param name="owner">Указатель на родительскую форму</param>
    /// <param name="data">Данные из устройства</param>
    /// <param name="fileName">Имя файла с параметрами</param>
    /// <returns>true - успех, false - нет</returns>
    private static bool OpenProjectData(Form owner, byte[] data, string fileName)
    {
        ProjectEditorForm activeEditor;

        ProjectEditorForm editor;

        Project project;

        string password;

        if (owner != null && owner.IsMdiContainer == true)
        {
            password = string.Empty;

            // When the active child is an editor already showing this same path, its password is
            // passed as the first guess, so reopening that file does not prompt.
            if (owner.ActiveMdiChild != null)
            {
                if (owner.ActiveMdiChild is ProjectEditorForm)
                {
                    activeEditor = owner.ActiveMdiChild as ProjectEditorForm;

                    if (activeEditor.GetFilePath() == fileName)
                    {
                        password = activeEditor.GetProject().GetImage().GetConfig().GetPassword();
                    }
                }
            }

            if (TryOpenEncrypted(owner, password, data, out project))
            {
                foreach (Form child in owner.MdiChildren)
                {
                    // A child that is not a project editor is skipped.
                    editor = child as ProjectEditorForm;

                    // An open editor is reused only when it has the same file path, the same model
                    // code and an equal version as the loaded project. Otherwise a new window is
                    // opened for the loaded project.
                    if (editor != null && editor.GetFilePath() == fileName &&
                        editor.GetProject().GetImage().GetDeviceInfo().GetModel().ModelCode == project.GetImage().GetDeviceInfo().GetModel().ModelCode &&
                        editor.GetProject().GetImage().GetDeviceInfo().GetVersion().Equals(project.GetImage().GetDeviceInfo().GetVersion()))
                    {
                        // The loaded image is copied into the existing editor's project. The
                        // decrypting password is copied too, so a later export from that editor
                        // uses it.
                        if (editor.GetProject().GetImage().Apply(project.GetImage()))
                        {
                            editor.GetProject().GetImage().GetConfig().SetPassword(project.GetImage().GetConfig().GetPassword());

                            editor.Select();

                            editor.ApplySavedFont();

                            return true;
                        }
                        else
                        {
                            Log.Write(StringDecoder.GetString(1914265959));

                            return false;
                        }
                    }
                }

                // A newly loaded project has Apply called with a null DeviceConfig before its
                // window opens. If that returns false, no window is opened.
                if (project.GetImage().Apply((DeviceConfig)null))
                {
                    OpenChild(owner, project, fileName);
                    return true;
                }
                else
                {
                    Log.Write(StringDecoder.GetString(1914265869));
                    return false;
                }
            }
        }

        // This is reached when the owner is not an MDI container or TryOpenEncrypted returned
        // false.
        Log.Write(StringDecoder.GetString(1914265900));

        return false;
    }
}
