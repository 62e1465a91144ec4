/*
 * Sends changed files to LiveBackup. A file is written directly while no upload agent process is
 * running, and queued in a shared collection while one is. After each file or folder event, an
 * agent is started with that collection if none is running. Folders are walked recursively, so
 * every file below one is handled the same way.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using LanriVo;
using CalnoNo.ValsafenClasses;

namespace EvriTro
{
    public class ProtectEngine
    {
        /// <summary>
        /// Shared with each ValsafenUploadAgentProcess started here. Additions from this class take
        /// its SyncRoot lock.
        /// </summary>
        private StringCollection _filesToProtect = new StringCollection();
        public ProtectEngine() { }

        private void AddFileToProtect(string fileName)
        {
            SysLog.Trace(SysLog.Type.Info, "Try to add file to protect: "+fileName);
            FileInfo file = new FileInfo(fileName);
            // The extension check is case-sensitive, so "a.tmp" is skipped but "a.TMP" is not. Any
            // name containing '~', such as "~report.doc", is skipped too.
            if (file.Extension == ".tmp" || file.Name.IndexOf('~') >= 0)
                return;
            if (ValsafenUploadAgentProcess.ValsafenUploadAgentIsRuning)
            {
                lock (_filesToProtect.SyncRoot)
                    _filesToProtect.Add(fileName);
                SysLog.Trace(SysLog.Type.Info, "File was added to strings collection: " + fileName);
            }
            else
            {
                SysLog.Trace(SysLog.Type.Info, "Write file into LiveBackup: "+fileName);
                LiveProtect.WriteFileIntoLiveBackup(fileName, Program.Login);
            }
        }

        /// <summary>
        /// The recursion goes as deep as the folder tree. If GetFiles or GetDirectories throws, the
        /// walk stops, and files already handled stay written or queued.
        /// </summary>
        private void FolderLiveBackup(DirectoryInfo di)
        {
            SysLog.Trace(SysLog.Type.Info, "Try to add folder to protect: " + di.FullName);
            FileInfo[] fis = di.GetFiles();
            SysLog.Trace(SysLog.Type.Info, "Files in folder: "+fis.Length);
            foreach (FileInfo fi in fis)
            {
                AddFileToProtect(fi.FullName);
            }
            DirectoryInfo[] dis = di.GetDirectories();
            SysLog.Trace(SysLog.Type.Info, "Subfolders in folder: " + dis.Length);
            foreach (DirectoryInfo di1 in dis)
            {
                FolderLiveBackup(di1);
            }
        }

        public void WriteFileAndStartLiveProtect(string fileName)
        {
            AddFileToProtect(fileName);
            // The running check is made again after AddFileToProtect, which has already written
            // the file directly if no agent was running at that point.
            if (!ValsafenUploadAgentProcess.ValsafenUploadAgentIsRuning)
            {
                ValsafenUploadAgentProcess process = new ValsafenUploadAgentProcess(_filesToProtect);
                process.Start();
            }
        }
        public void WriteFolderAndStartLiveProtect(string folderName)
        {
            FolderLiveBackup(new DirectoryInfo(folderName));
            if (!ValsafenUploadAgentProcess.ValsafenUploadAgentIsRuning)
            {
                ValsafenUploadAgentProcess process = new ValsafenUploadAgentProcess(_filesToProtect);
                process.Start();
            }
        }
    }
}
