/*
 * Builds the application's data folder from the user's Personal folder, decoded string pieces and
 * the company and product names, plus a files subfolder inside it. Both paths are cached in static
 * fields after the first call. Every request re-checks that the folder exists and recreates it if
 * needed. The remaining getters only return decoded strings and do not touch the file system.
 */
using System;
using System.Windows.Forms;
using System.IO;

// ReSharper disable once CheckNamespace
internal sealed class AppDataPaths {
    private static string appDataFolder;

    public static string GetAppDataFolder() {
        // The path is built only once, so later calls reuse the cached string even if CompanyName
        // or ProductName change afterwards.
        if (string.IsNullOrWhiteSpace(appDataFolder)) {
            appDataFolder = Environment.GetFolderPath(
                Environment.SpecialFolder.Personal) + StringDecoder.GetString(1914245388);

            // A blank company or product name is skipped, so the path then has fewer levels.
            if (!string.IsNullOrWhiteSpace(
                Application.CompanyName)) {
                appDataFolder = appDataFolder +
                        Application.CompanyName + StringDecoder.GetString(1914245388);
            }

            if (!string.IsNullOrWhiteSpace(
                Application.ProductName)) {
                appDataFolder = appDataFolder +
                        Application.ProductName + StringDecoder.GetString(1914245388);
            }
        }

        // This check runs on every call, so a folder deleted while the program runs is recreated;
        // CreateDirectory also creates any missing parent folders.
        if (!Directory.Exists(
            appDataFolder)) {
            Directory.CreateDirectory(
                appDataFolder);
        }

        return appDataFolder;
    }

    private static string filesFolder;

    public static string GetFilePath(string prefix, int first, int second) {
        if (string.IsNullOrWhiteSpace(
            filesFolder)) {
            // The app data folder is read only the first time, and the files folder is cached from
            // then on.
            filesFolder = GetAppDataFolder();
            filesFolder += StringDecoder.GetString(1914245428);
        }

        if (!Directory.Exists(
            filesFolder)) {
            Directory.CreateDirectory(
                filesFolder);
        }

        // The decoded format is filled, in order, with the files folder, the prefix and the two
        // numbers.
        string format = StringDecoder.GetString(1914245432);

        object[] args = {
            filesFolder,
            prefix,
            first,
            second
        };

        return string.Format(
            format,
            args);
    }

    public static string GetProjectExtension() {
        return
            StringDecoder.GetString(1914246870);
    }

    public static string GetProjectFilter() {
        return
            StringDecoder.GetString(1914246873);
    }

    public static string GetExportFilter() {
        return
            StringDecoder.GetString(1914246911);
    }

    public static string GetNameFourth() {
        return
            StringDecoder.GetString(1914246791);
    }
}
