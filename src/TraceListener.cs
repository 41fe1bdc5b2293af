using System;
using System.Diagnostics;
using System.Reflection;

namespace LanneDor.MELTANIA.Common
{
    public class TraceListener : System.Diagnostics.TraceListener
    {
        private bool _logDisabled = false;
        private int _maxSize = 100; // max number of buffered characters before writing to the file
        private int _numberOfLogfilesToKeep = 100; // number of log files to keep.
        private string _fileNameMask = "{0}-{1}-{2}.log"; // logfilename, time and machine name are appended.
        private static string _fileName;
        private string _savePath;
        private string _applicationName;
        private string _messageBuffer = string.Empty; // waiting message to write to file.

        public static string FileName
        {
            get { return TraceListener._fileName; }
            set { TraceListener._fileName = value; }
        }

        public TraceListener() : this(null) { }

        public TraceListener(string folderName)
        {
            try
            {
                this._applicationName = Assembly.GetEntryAssembly().ManifestModule.Name.Replace(".exe", "").Replace(".dll", "");
                // Remove file extension from the file

                // if foldername is empty we create a custom folder.
                if (!string.IsNullOrEmpty(folderName))
                    this._savePath = folderName;
                else
                    this._savePath = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(
                        AppDomain.CurrentDomain.BaseDirectory, "TraceLogs")).FullName;

                // makes sure the directory exists
                System.IO.Directory.CreateDirectory(this._savePath);
                // creates the log directory if it does not exist.
            }
            catch
            {
                // logging is disabled if an exception is thrown.
                this._logDisabled = true;
            }
        }

        public override void Write(string message)
        {
            this.WriteToFile(message);
        }

        public override void WriteLine(string message)
        {
            this.WriteToFile(message);
        }

        public override void WriteLine(object o)
        {
            this.WriteToFile((o == null)?"Tracing null!!":o.ToString());
        }

        /// <summary>
        /// Write to log file with buffering the output (to enhance performance).
        /// </summary>
        /// <param name="message"></param>
        private void WriteToFile(string message)
        {
            this.WriteToFile(message, false);
        }

        /// <summary>
        /// Flush buffered data to file - use this if buffering is enabled.
        /// </summary>
        private void WriteToFile(string message, bool flush)
        {
            lock (this)
            {
                if (!this._logDisabled)
                {
                    try
                    {
                        // check filename and buffersize - remove oldest files ect.
                        if (string.IsNullOrEmpty(TraceListener._fileName))
                        {
                            // delete old logfiles
                            this.DeleteOlderLogs();

                            // assign logfilename
                            TraceListener._fileName = System.IO.Path.Combine(
                                this._savePath,
                                string.Format(
                                    this._fileNameMask,
                                    this._applicationName,
                                    DateTime.Now.Ticks,
                                    Environment.MachineName)
                            );
                        }

                        // get length of file
                        if (System.IO.File.Exists(TraceListener._fileName)
                            && new System.IO.FileInfo(TraceListener._fileName).Length > (512 * 1000))
                        {
                            TraceListener._fileName = System.IO.Path.Combine(
                                this._savePath,
                                string.Format(
                                    this._fileNameMask,
                                    this._applicationName,
                                    DateTime.Now.Ticks,
                                    Environment.MachineName)
                            );
                        }
                        // insert message into the buffer.
                        if (message != null)
                        {
                            this._messageBuffer += string.Format("[{0}] >> {1}{2}",
                                DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"), message, Environment.NewLine);
                        }
                        // write the data down to the file
                        if (this._messageBuffer.Length > this._maxSize | flush)
                        {
                            using (System.IO.StreamWriter file = new System.IO.StreamWriter(TraceListener._fileName, true))
                            {
                                file.WriteLine(this._messageBuffer);
                                file.Close();
                                // reset the buffer
                                this._messageBuffer = string.Empty;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Flush the buffer.
        /// </summary>
        public override void Flush()
        {
            this.WriteToFile(null, true);
            base.Flush();
        }

        /// <summary>
        /// Deletes older logs according to specified by the input settings.
        /// </summary>
        private void DeleteOlderLogs()
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(this._savePath);
            System.IO.FileInfo[] files = di.GetFiles(string.Format(
                this._fileNameMask, this._applicationName, "*", Environment.MachineName));

            if (files.Length > this._numberOfLogfilesToKeep)
            {
                Array.Sort(files, new CompareFileInfo());
                for (int i = 0; i < files.Length - this._numberOfLogfilesToKeep; i++)
                {
                    try
                    {
                        files[i].Delete();
                    }
                    catch { /* could throw exceptions if the file is already in use, for example. */ }
                }
            }
        }
    }

    /// <summary>
    /// Custom implementation for comparing file information - used to sort the log
    /// file info for list
    /// </summary>
    class CompareFileInfo : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            System.IO.FileInfo i1 = (System.IO.FileInfo)x;
            System.IO.FileInfo i2 = (System.IO.FileInfo)y;
            return DateTime.Compare(i1.LastWriteTime, i2.LastWriteTime);
        }
    }
}
