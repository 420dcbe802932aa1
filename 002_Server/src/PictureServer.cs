/*
 * Serves files from the process's current working directory as read-only streams over WCF,
 * resolving each requested name against that directory and returning null when the name escapes it
 * or cannot be opened.
 */
using System;
using System.IO;
using System.ServiceModel;

namespace Server
{
    [ServiceContract]
    public interface IPictureServer
    {
        [OperationContract]
        Stream GetPicture(string pictureName);
    }

    internal class PictureServer : IPictureServer
    {
        Stream IPictureServer.GetPicture(string pictureName)
        {
            try
            {
                string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory());
                // The trailing separator keeps the prefix check from accepting a sibling such as
                // "C:\app2\x" when the base is "C:\app".
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(Path.Combine(baseDir, pictureName));
                if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }
                return new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception)
            {
                // Missing files, bad names and access errors all reach the caller as null rather
                // than a fault.
                return null;
            }
        }
    }
}
