/*
 * Counts the files in the object folder, skipping the one named like the output binary, and
 * divides that count by the number of files in the source folder.
 */
using System.IO;

namespace NASM_Develop_IDE
{
    class FileCountRatio
    {
        public static float GetRatioOfObjectToSourceFiles(string sourcePath, string objectPath, string binaryOutputFilename)
        {
            float ratio = 0;

            int totalObjects = 0;
            int totalSource = 0;

            try
            {
                DirectoryInfo dirObjects = new DirectoryInfo(objectPath);
                DirectoryInfo dirSource = new DirectoryInfo(sourcePath);

                foreach (FileInfo file in dirObjects.GetFiles())
                {
                    if (file.Name != binaryOutputFilename) // always make sure this file is not counted!!!
                    {
                        totalObjects++;
                    }
                }

                foreach (FileInfo file in dirSource.GetFiles())
                {
                    totalSource++;
                }

                // For example, 3 objects and 2 sources give 1.5. With no source files, float
                // division gives NaN or infinity rather than throwing. A missing folder throws
                // inside the try and leaves the result at 0.
                ratio = ((float)totalObjects) / ((float)totalSource);
            }
            catch 
            {
            }

            return ratio;
        }
    }
}
