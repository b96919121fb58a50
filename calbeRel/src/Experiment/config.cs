/*
 * Copies an embedded assembly resource to a file in eBridge.Basic.working_path and returns that
 * file's path, so callers can use the resource from disk. A file already at that path is kept
 * rather than overwritten.
 */
using eBridge;
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;


namespace Experiment
{
    internal class config
    {



        public static string ExtractResource(string resourceName)
        {
            string[] manifestResourceNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            foreach (string text in manifestResourceNames)
            {
                // Matches any manifest name that contains resourceName, and the first such name
                // listed wins; for example "a.dll" also matches "Experiment.data.a.dll".
                if (text.LastIndexOf(resourceName) != -1)
                {
                    string text2 = eBridge.Basic.working_path + "\\" + resourceName;
                    var manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(text);

                    if (!System.IO.File.Exists(text2))
                    {
                        byte[] array = new byte[manifestResourceStream.Length];
                        manifestResourceStream.Read(array, 0, (int)manifestResourceStream.Length);
                        manifestResourceStream.Close();
                        System.IO.FileStream fileStream = new System.IO.FileStream(text2, System.IO.FileMode.Create);
                        fileStream.Write(array, 0, (int)array.Length);
                        fileStream.Close();
                    }
                    return text2;
                }
            }
            // Reached only when no manifest name contains resourceName.
            throw new System.Exception("Resource not found : " + resourceName);
        }





    }
}
