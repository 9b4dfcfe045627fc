/*
 * Pipes a string into the lp command and reports whether lp exited with code zero.
 */
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Common.Utils
{
    /// <summary>
    /// Sends text to a printer as it is (raw), through CUPS: lp -d impresora -o raw.
    /// </summary>
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // Double quotes are stripped from the printer name so it cannot close the quoted
            // argument. Standard input is redirected so the text reaches lp.
            ProcessStartInfo inicio = new ProcessStartInfo("lp", "-d \"" + szPrinterName.Replace("\"", "") + "\" -o raw")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process lp = Process.Start(inicio))
            {
                // Disposing the writer closes lp's input, marking the end of the job. ISO-8859-1
                // writes each character as one byte.
                using (StreamWriter entrada = new StreamWriter(lp.StandardInput.BaseStream, Encoding.GetEncoding("iso-8859-1")))
                    entrada.Write(szString);
                // Both outputs are drained before waiting for exit.
                lp.StandardOutput.ReadToEnd();
                lp.StandardError.ReadToEnd();
                lp.WaitForExit();
                return lp.ExitCode == 0;
            }
        }
    }
}
