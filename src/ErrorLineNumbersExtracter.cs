/*
 * Parses assembler output into a map from each source file name to the line numbers reported for
 * it. Every non-empty output line that contains .asm is keyed by the file name part of that match.
 * The first number followed by a colon in the rest of the line is added to that file's list. Any
 * exception gives back an empty map instead.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;

namespace NASM_Develop_IDE
{
    static class ErrorLineNumbersExtracter
    {
        public static Dictionary<string, List<int>> GetLineNumbers(string output)
        {
            try
            {
                // The pattern is greedy, so it matches from the start of the line to its last
                // .asm. For example, C:\p\a.asm:12: error gives the key a.asm and leaves :12:
                // error, from which 12 is read.
                Regex regexAsmDir = new Regex(@".*\.(asm)");
                Dictionary<string, List<int>> dictionary = new Dictionary<string, List<int>>();

                Regex lineNumberRegex = new Regex(@"(\d+):");
                string[] seperatedLines = output.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < seperatedLines.Length; i++)
                {
                    string lineOutput = seperatedLines[i];
                    Match matchAsm = regexAsmDir.Match(lineOutput);

                    // There is an error line in the file
                    if (matchAsm.Success)
                    {
                        string asmName = Path.GetFileName(matchAsm.Value);
                        List<int> list;

                        // If something is found. make sure there is a list assigned as a dictionary value.
                        if (!dictionary.TryGetValue(asmName, out list))
                        {
                            list = new List<int>();
                            dictionary[asmName] = list;
                        }

                        // add filename and line number to the list
                        Match matchLineNumberInFile = lineNumberRegex.Match(lineOutput.Replace(matchAsm.Value, ""));
                        // A line that names a file but has no number still leaves that file in the
                        // map, with an empty list.
                        if (matchLineNumberInFile.Success && matchLineNumberInFile.Groups.Count > 1)
                        {
                            list.Add(int.Parse(matchLineNumberInFile.Groups[1].Value));
                        }
                    }
                }

                return dictionary;
            }
            catch
            {
                return new Dictionary<string, List<int>>();
            }
        }
    }
}
