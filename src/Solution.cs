using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace NASM_Develop_IDE
{
    /// <summary>
    /// Class Used For Saving And Opening .nasmproj Files That Describe A Project And Its Sources.
    /// </summary>
    public class Solution
    {
        /// <summary>
        /// The .nasmproj file this solution came from. It is not serialized.
        /// </summary>
        private string pathOfProjectFile;

        /// <summary>
        /// Get/Set The Absolute Paths Of The Project's Sources.
        /// </summary>
        public List<string> AbsolutePathOfSources { get; set; }
        /// <summary>
        /// Get/Set The Absolute Path Of The Folder Objects And Binaries Are Built Into.
        /// </summary>
        public string AbsolutePathOfBinFolder { get; set; }
        /// <summary>
        /// Get/Set The File Name Of The Linked Binary.
        /// </summary>
        public string NameOfOutputBinary { get; set; }

        /// <summary>
        /// Serialize The Solution Into The Project File And Remember Where It Is. False Means The Exception Was Logged.
        /// </summary>
        public static bool CreateSolution(string pathOfProjectFile, Solution solution)
        {
            try
            {
                solution.pathOfProjectFile = pathOfProjectFile;
                solution.UpdateSolution();
                return true;
            }
            catch (Exception e)
            {
                ExceptionPrinter.Print(e);
                return false;
            }
        }

        /// <summary>
        /// Serialize The Solution Again Into The Project File It Came From.
        /// </summary>
        public void UpdateSolution()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Solution));
            using (FileStream fs = File.Create(this.pathOfProjectFile))
            {
                serializer.Serialize(fs, this);
            }
        }

        /// <summary>
        /// Write Each Editor's Text To Its Source File, Then Update The Project File.
        /// </summary>
        public void Save(NasmEditTabList tabs)
        {
            DictionaryHelper.Foreach(tabs.Tabs, (editor, pathOfSource) => File.WriteAllText(pathOfSource, editor.Text));
            this.UpdateSolution();
        }

        /// <summary>
        /// Open A Project File And Deserialize It.
        /// </summary>
        public static Solution Open(string pathOfProjectFile)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Solution));
            using (FileStream fs = File.Open(pathOfProjectFile, FileMode.Open))
            {
                Solution solution = serializer.Deserialize(fs) as Solution;
                solution.pathOfProjectFile = pathOfProjectFile;
                return solution;
            }
        }
    }
}
