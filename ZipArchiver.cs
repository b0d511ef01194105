using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

// Summary:
//     Archiver class, handles compression and decompression of zip files.
internal sealed class ZipArchiver {

    private bool cancelled = false; // Set when the zip action is stopped or fails
    // Zip Properties
    private string lastError; // Last error message
    private string sourcePath; // Path to the Zip
    private string targetPath; // Folder of the zip content
    private bool isSilent = false; // Do not record errors
    private string password; // optional password
    private List<string> files = new List<string>();

    /// <summary>
    ///     Initializes a new instance of the ZipArchiver class.
    /// </summary>
    /// <param name="zipFilePath">
    ///     The source zip file path.
    /// </param>
    /// <param name="folderPath">
    ///     The destination folder path.
    /// </param>
    public ZipArchiver(string zipFilePath, string folderPath) {
        // TargetPath always ends in a separator so that TargetPath() + file forms a full path,
        // e.g. "C:\data" and "a.txt" give "C:\data\a.txt".
        SourcePath(zipFilePath); // Zip File Fully qualified path.
        TargetPath(AddTerminator(folderPath)); // folder to dump zip
        IsSilent(false); // Record any errors that occur
    }

    public string LastError() {
        return lastError;
    }

    public void LastError(string message) {
        lastError = message;
    }

    public string SourcePath() {
        return sourcePath; // Zip file path
    }

    public void SourcePath(string path) {
        sourcePath = path;
    }

    public string TargetPath() {
        return targetPath; // Zip folder
    }

    public void TargetPath(string path) {
        targetPath = path;
    }

    public bool IsSilent() {
        return isSilent;
    }

    public void IsSilent(bool silent) {
        isSilent = silent;
    }

    public string Password() {
        return password; // Zip password
    }

    public void Password(string value) {
        password = value;
    }

    public void AddFile(string file) {
        files.Add(file);
    }

    // Summary:
    //     Creates a zip file from a file list.
    //
    // Returns:
    //     True if the zip file is successfully created.
    public bool Compress() {
        bool result = false;

        cancelled = false; // Error has not occured yet
        // A stale archive is removed first so it is never mistaken for this run's output. The
        // delete result is not checked.
        DeleteFile(SourcePath()); // Remove the zip if it already exists

        // Create source list

        var filter = new StringBuilder(); // Holder of source list
        foreach (string file in files) {
            // Check for existence of file
            string filePath = TargetPath() + file;
            // One missing file aborts the whole run before any archive is written. This error is
            // recorded even when IsSilent is set.
            if (!File.Exists(filePath)) {
                LastError(string.Format("The specified source file does not exist: {0}", filePath));
                return false;
            }

            // Add file to source list
            if (filter.Length > 0) {
                filter.Append('|');
            }
            // The filter is matched against each file's full path, so each full path is escaped,
            // anchored and joined into one regex, e.g. "^/data/a\.txt$|^/data/b\.txt$".
            filter.Append(@"^" + Regex.Escape(Path.GetFullPath(filePath)) + @"$");
        }

        // Create zip event holder so we can play with the params
        var events = new FastZipEvents();
        events.FileFailure = OnCompressFailure;
        events.ProcessFile = OnCompressFile;
        events.Progress = OnCompressProgress;
        // Events must be attached before FastZip is built, because the handlers set cancelled and
        // stop the run.
        var zip = new FastZip(events); // Create fastzip with the event holders
        // A null or empty password leaves the archive unencrypted.
        if (!string.IsNullOrEmpty(Password())) {
            zip.Password = Password(); // Add any password for zipping
        }

        try {
            // Recurse is false, so only files directly in TargetPath are matched, never those in
            // subfolders.
            zip.CreateZip(SourcePath(), TargetPath(), false, filter.ToString()); // Create the zip
        } catch (Exception ex) {
            if (!IsSilent()) {
                // Are we recording errors?
                LastError(ex.Message);
            }
            // cleanup the bad zip
            if (!string.IsNullOrEmpty(SourcePath()) && System.IO.File.Exists(SourcePath())) {
                // A partly written archive is deleted so a failed run leaves no file behind.
                DeleteFile(SourcePath()); // Remove the zip if it exists
            }

            return false;
        }
        // A handler may stop the run without throwing. The archive is still removed and false is
        // returned.
        if (cancelled) {
            if (!string.IsNullOrEmpty(SourcePath()) && System.IO.File.Exists(SourcePath())) {
                DeleteFile(SourcePath()); // Remove the zip if it exists
            }
            return result;
        }

        // Successful zip construction
        result = true;
        return result;
    }

    // Summary:
    //     Extracts a zip file.
    //
    // Returns:
    //     True if the zip file is succesfully extracted.
    public bool Extract() {
        bool result = false;
        cancelled = false; // Error has not occured yet
        var events = new FastZipEvents();
        events.FileFailure = OnExtractFailure;
        events.ProcessFile = OnExtractFile;
        events.Progress = OnExtractProgress;

        var zip = new FastZip(events);
        if (!string.IsNullOrEmpty(Password())) {
            zip.Password = Password();
        }

        string entry = null;

        try {
            zip.ExtractZip(SourcePath(), TargetPath(), entry);
        } catch (Exception ex) {
            if (!IsSilent()) {
                LastError(ex.Message);
            }
            return result;
        }

        // Success
        if (!cancelled) {
            result = true; // All is well
        }
        return result;
    }

    // Summary:
    //     Deletes a file.
    //
    // Parameters:
    //   path:
    //     File to delete.
    //
    // Returns:
    //     True if succesfully deleted.
    private bool DeleteFile(string path) {
        // A file that does not exist counts as deleted.
        bool deleted = false;
        if (!File.Exists(path)) {
            return true;
        }
        try {
            // Get rid of old file
            File.Delete(path);
            deleted = true;
        } catch {
        }
        // Delete errors are swallowed and reported only through a false result.
        return deleted;
    }

    // ZIP EVENTS
    private void OnCompressFile(object sender, ScanEventArgs e) {
        if (cancelled) {
            LastError("Zip cancelled by the user.");
            e.ContinueRunning = false;
        }
    }
    private void OnExtractFile(object sender, ScanEventArgs e) {
        if (cancelled) {
            LastError("Zip cancelled by the user.");
            e.ContinueRunning = false;
        }
    }
    private void OnCompressProgress(object sender, ProgressEventArgs e) {
        if (cancelled) {
            LastError("Zip cancelled by the user.");
            e.ContinueRunning = false;
        }
    }
    private void OnExtractProgress(object sender, ProgressEventArgs e) {
        if (cancelled) {
            LastError("Zip cancelled by the user.");
            e.ContinueRunning = false;
        }
    }
    private void OnCompressFailure(object sender, ScanFailureEventArgs e) {
        // Stops at the first failing entry, and the caller returns false.
        cancelled = true;
        LastError(string.Format("The zip creation failed on [{0}] with reason [{1}]", e.Name, e.Exception.Message));
        e.ContinueRunning = false;
    }
    private void OnExtractFailure(object sender, ScanFailureEventArgs e) {
        cancelled = true;
        LastError(string.Format("The zip extraction failed on [{0}] with reason [{1}]", e.Name, e.Exception.Message));
        e.ContinueRunning = false;
    }

    // Summary:
    //     Adds a directory terminator if it's not already there.
    //
    // Parameters:
    //   path:
    //     A directory to operate on.
    //
    // Returns:
    //     The directory with a terminator.
    private string AddTerminator(string path) {
        // Appends the separator only once, e.g. "C:\out" becomes "C:\out\" and "C:\out\" stays the
        // same. A null path throws.
        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) {
            return path + Path.DirectorySeparatorChar;
        } else {
            return path;
        }
    }
}
