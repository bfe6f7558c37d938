using System;
using System.IO;
using System.Security.AccessControl;
using System.Xml.Serialization;

namespace NASM_Develop_IDE
{
    /// <summary>
    /// Class Used For Saving And Opening .config Files That Contain IDE Options.
    /// </summary>
    public class IDEPreferences
    {
        /// <summary>
        /// Return If We Have To Accept Plugins Or Not.
        /// </summary>
        public bool AllowPlugins { get; set; }
        /// <summary>
        /// Get/Set The NASM Commands And Comments The Developer Wish To Reside Whenever A New Project Is Created.
        /// </summary>
        public string NASMTemplate { get; set; }
        /// <summary>
        /// Get/Set The Absolute Path To The Plugin Binaries.
        /// </summary>
        public string PluginBinPath { get; set; }

        /// <summary>
        /// Serialize Object Into XML File. Save It In The Directory Where This Method Is Called From.
        /// </summary>
        public void Save()
        {
            // XmlSerializer writes the public read/write properties, so AllowPlugins, NASMTemplate
            // and PluginBinPath are all stored.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            // The relative name resolves against the current working directory, not the
            // executable's folder. File.Create overwrites any existing file.
            using (FileStream fs = File.Create("nasmdevide.conf"))
            {
                serializer.Serialize(fs, this);
            }
        }

        /// <summary>
        /// Open A File Path And Deserialize If Possible 
        /// </summary>
        /// <param name="filePath">AbsolutePath To The File.</param>
        /// <returns>A New Instance Of This Type If No Exception Is Thrown.</returns>
        public static IDEPreferences Open(string filePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(IDEPreferences));
            // FileMode.Open throws FileNotFoundException when the file is missing. Deserialize
            // throws InvalidOperationException on malformed XML.
            using (FileStream fs = File.Open(filePath, FileMode.Open))
            {
                return serializer.Deserialize(fs) as IDEPreferences;
            }

        }

        public override string ToString()
        {
            return "XML Based IDE Preferences Settings";
        }

    }
}
