/*
 * Appends one text line per call to the log file named at construction. Each entry opens the file
 * in append mode and closes it again, and any exception from the write is discarded.
 */
using System;
using System.IO;

namespace LanmeRel.HelpDesk
{
    public class TxtLogFile
    {
        private string fileName;

        public TxtLogFile(string fileName)
        {
            this.fileName = fileName;
        }

        public void CreateEntry(string line)
        {
            StreamWriter sw = null;

            try
            {
                sw = new StreamWriter(fileName, true);
                sw.WriteLine(line);
            }
            catch (Exception) { }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
    }
}
