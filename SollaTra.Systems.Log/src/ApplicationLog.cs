/*
 * Writes single lines of text to log files and builds the daily error-log file names under
 * ConfigurationMain.LogPath. Each writer first makes sure the LogPath folder exists, then adds one
 * line to FileName, creating the file when it is missing, and closes it again before returning.
 * The writers differ only in how many fields they take and in the separator: WriteStep joins
 * fields with commas, and the WriteLog overloads join them with tabs. Each writer returns true
 * after writing and false for the path and access exceptions it catches; the six-parameter
 * WriteLog writes nothing and always returns false. Nothing is held open between calls, so callers
 * need no set-up order.
 */
using System;
using System.IO;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Systems.Log
{
    public static class ApplicationLog
    {
        /// <summary>
        /// Takes date, time and level as separate strings but ignores every argument and returns
        /// false without touching the disk; a call with six string arguments resolves here rather
        /// than to the five-field tab writer.
        /// </summary>
        public static bool WriteLog(string FileName, string Date, string Time, string Level, string Source, string MessageText)
        { return false;  }

        /// <summary>
        /// Path of today's driver error log: LogPath, a backslash, CCAErr, the current local date
        /// as two-digit year, month and day joined by hyphens, and .log. The name is rebuilt on
        /// each read, so calls after midnight go to a new file.
        /// </summary>
        public static string DriverErrorLog
        {
            get
            {
                return ConfigurationMain.LogPath + "\\CCAErr" + DateTime.Now.Date.ToString("yy-MM-dd") + ".log";
            }
        }
        /// <summary>
        /// Same pattern as DriverErrorLog with the ScaleErr prefix, so scale and driver errors of
        /// one day land in separate files.
        /// </summary>
        public static string ScaleDriverErrorLog
        {
            get
            {
                return ConfigurationMain.LogPath + "\\ScaleErr" + DateTime.Now.Date.ToString("yy-MM-dd") + ".log";
            }
        }

        /// <summary>
        /// Writes one comma-separated line of LogDateTime, Source, TargetSite and MessageText, in
        /// that order, ending with a line break. Fields go out as given, without quoting, so a
        /// comma inside a value shifts the columns seen by anything that splits the line on commas.
        /// </summary>
        public static bool WriteStep(string FileName, string LogDateTime, string Source, string TargetSite, string MessageText)
        {
            try
            {
                StreamWriter textStreamWriter;
                // Only the LogPath folder is created; if FileName points into another folder that
                // does not exist, the open below throws DirectoryNotFoundException and the method
                // returns false.
                if (!Directory.Exists(ConfigurationMain.LogPath))
                {
                    Directory.CreateDirectory(ConfigurationMain.LogPath);
                }

                // An existing file gets the line added at its end, and a missing file is created
                // with this line as its first. A null FileName makes File.Exists false, and
                // File.CreateText then throws ArgumentNullException, which the ArgumentException
                // handler turns into false.
                if (File.Exists(FileName))
                {
                    // The using block disposes the writer, which flushes the text and releases the
                    // file, before the method returns true; the next call reopens it.
                    using (textStreamWriter = File.AppendText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write(",");
                        textStreamWriter.Write(Source);
                        textStreamWriter.Write(",");
                        textStreamWriter.Write(TargetSite);
                        textStreamWriter.Write(",");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                else
                {
                    using (textStreamWriter = File.CreateText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write(",");
                        textStreamWriter.Write(Source);
                        textStreamWriter.Write(",");
                        textStreamWriter.Write(TargetSite);
                        textStreamWriter.Write(",");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Only these five exception types are turned into false; any other, such as a
                // plain IOException when another process holds the file open, propagates to the
                // caller.
                return false;
            }
            catch (ArgumentException)
            {
                // Also reached when ConfigurationMain.LogPath is null or empty:
                // Directory.CreateDirectory throws an ArgumentException before any file is opened.
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Tab-separated form of WriteStep: LogDateTime, Source, TargetSite and MessageText joined
        /// by tab characters, one line per call, with the same folder handling and the same false
        /// results.
        /// </summary>
        public static bool WriteLog(string FileName, string LogDateTime, string Source, string TargetSite, string MessageText)
        {
            try
            {
                StreamWriter textStreamWriter;
                if (!Directory.Exists(ConfigurationMain.LogPath))
                {
                    Directory.CreateDirectory(ConfigurationMain.LogPath);
                }

                if (File.Exists(FileName))
                {
                    using (textStreamWriter = File.AppendText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write("\t");
                        textStreamWriter.Write(Source);
                        textStreamWriter.Write("\t");
                        textStreamWriter.Write(TargetSite);
                        textStreamWriter.Write("\t");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                else
                {
                    using (textStreamWriter = File.CreateText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write("\t");
                        textStreamWriter.Write(Source);
                        textStreamWriter.Write("\t");
                        textStreamWriter.Write(TargetSite);
                        textStreamWriter.Write("\t");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes three tab-separated fields, LogDateTime, Source and MessageText; for example, the
        /// arguments "t", "s", "m" append t, a tab, s, a tab, m and a line break.
        /// </summary>
        public static bool WriteLog(string FileName, string LogDateTime, string Source, string MessageText)
        {
            try
            {
                StreamWriter textStreamWriter;
                if (!Directory.Exists(ConfigurationMain.LogPath))
                {
                    Directory.CreateDirectory(ConfigurationMain.LogPath);
                }

                if (File.Exists(FileName))
                {
                    using (textStreamWriter = File.AppendText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write("\t");
                        textStreamWriter.Write(Source);
                        textStreamWriter.Write("\t");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                else
                {
                    using (textStreamWriter = File.CreateText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write("\t");
                        textStreamWriter.Write(Source);
                        textStreamWriter.Write("\t");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Two fields, LogDateTime and MessageText, separated by one tab.
        /// </summary>
        public static bool WriteLog(string FileName, string LogDateTime, string MessageText)
        {
            try
            {
                StreamWriter textStreamWriter;
                if (!Directory.Exists(ConfigurationMain.LogPath))
                {
                    Directory.CreateDirectory(ConfigurationMain.LogPath);
                }

                if (File.Exists(FileName))
                {
                    using (textStreamWriter = File.AppendText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write("\t");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                else
                {
                    using (textStreamWriter = File.CreateText(FileName))
                    {
                        textStreamWriter.Write(LogDateTime);
                        textStreamWriter.Write("\t");
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes MessageText alone as a line, so the caller supplies any timestamp or layout; a
        /// null MessageText still adds an empty line.
        /// </summary>
        public static bool WriteLog(string FileName, string MessageText)
        {
            try
            {
                StreamWriter textStreamWriter;
                if (!Directory.Exists(ConfigurationMain.LogPath))
                {
                    Directory.CreateDirectory(ConfigurationMain.LogPath);
                }

                if (File.Exists(FileName))
                {
                    using (textStreamWriter = File.AppendText(FileName))
                    {
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                else
                {
                    using (textStreamWriter = File.CreateText(FileName))
                    {
                        textStreamWriter.WriteLine(MessageText);
                    }
                }
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
        }        
    }
}
