/*
 * Appends an exception's message and stack trace, under a timestamp, to NasmDevelopIDE.log in the
 * current working directory; Append mode creates the file if it is absent.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace NASM_Develop_IDE
{
    static class ExceptionPrinter
    {
        public static void Print(Exception e)
        {
            using (FileStream fileStream = new FileStream("NasmDevelopIDE.log", FileMode.Append))
            {
                using (StreamWriter sw = new StreamWriter(fileStream))
                {
                    sw.Write("Error On" + DateTime.Now.ToString() + ":\n" + e.Message + "\nStack Trace:\n\n" + e.StackTrace);
                }
            }
        }
    }
}
