// Stand-in for the Aspose.Email library (see README.md): the personal store. It is not Outlook's
// PST format but a plain store of its own: one zip archive at the chosen path, with an entry
// "Folder/" for each folder and an entry "Folder/N.eml" holding each message as MIME.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using MimeKit;

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public class PersonalStorage : IDisposable
    {
        internal readonly ZipArchive Archive;

        private PersonalStorage(ZipArchive archive)
        {
            Archive = archive;
            RootFolder = new FolderInfo(this, string.Empty);
        }

        public FolderInfo RootFolder { get; }

        /// <summary>Creates a new store; fails when the file exists.</summary>
        public static PersonalStorage Create(string fileName, FileFormatVersion version)
        {
            return new PersonalStorage(new ZipArchive(new FileStream(fileName, FileMode.CreateNew), ZipArchiveMode.Update));
        }

        public static PersonalStorage FromFile(string fileName)
        {
            return FromFile(fileName, false);
        }

        /// <summary>Opens an existing store, to read or, when writable, to add to.</summary>
        public static PersonalStorage FromFile(string fileName, bool writable)
        {
            if (writable)
                return new PersonalStorage(new ZipArchive(new FileStream(fileName, FileMode.Open), ZipArchiveMode.Update));
            return new PersonalStorage(new ZipArchive(File.OpenRead(fileName), ZipArchiveMode.Read));
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            return ExtractMessage(messageInfo.EntryIdString);
        }

        public MapiMessage ExtractMessage(string entryId)
        {
            using (Stream stream = Archive.GetEntry(entryId).Open())
                return new MapiMessage(MimeMessage.Load(stream));
        }

        /// <summary>Writes the store to its file and closes it.</summary>
        public void Dispose()
        {
            Archive.Dispose();
        }
    }

    public class MessageInfo
    {
        internal MessageInfo(string entryId, MapiMessage message)
        {
            EntryIdString = entryId;
            Subject = message.Mime.Subject ?? string.Empty;
            DisplayTo = message.DisplayTo;
            SenderRepresentativeName = message.SenderName;
        }

        public string EntryIdString { get; }
        public string Subject { get; }
        public string DisplayTo { get; }
        public string SenderRepresentativeName { get; }
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
    }

    public class FolderInfo
    {
        private readonly PersonalStorage store;

        // The entry name of the folder: empty for the root, else "Name/" or "Parent/Name/".
        private readonly string path;

        internal FolderInfo(PersonalStorage store, string path)
        {
            this.store = store;
            this.path = path;
        }

        public string DisplayName => path == string.Empty ? "Top of Personal Folders" : path.TrimEnd('/').Split('/').Last();
        public int ContentCount => Messages().Count();
        public bool HasSubFolders => GetSubFolders().Count > 0;

        /// <summary>The folder's names below the root, each after a backslash: "\Inbox\Work".</summary>
        public string RetrieveFullPath()
        {
            return path == string.Empty ? string.Empty : "\\" + path.TrimEnd('/').Replace('/', '\\');
        }

        public FolderInfo GetSubFolder(string name)
        {
            return store.Archive.GetEntry(path + name + "/") == null ? null : new FolderInfo(store, path + name + "/");
        }

        public FolderInfo AddSubFolder(string name)
        {
            store.Archive.CreateEntry(path + name + "/");
            return new FolderInfo(store, path + name + "/");
        }

        public List<FolderInfo> GetSubFolders()
        {
            return Children().Where(n => n.EndsWith("/")).Select(n => new FolderInfo(store, n)).ToList();
        }

        public void AddMessage(MapiMessage message)
        {
            using (Stream stream = store.Archive.CreateEntry(path + (ContentCount + 1) + ".eml").Open())
                message.Mime.WriteTo(stream);
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            return Contents(Messages().Skip(startIndex).Take(count));
        }

        public MessageInfoCollection GetContents(bool all)
        {
            return Contents(Messages());
        }

        private MessageInfoCollection Contents(IEnumerable<string> entryIds)
        {
            MessageInfoCollection contents = new MessageInfoCollection();
            contents.AddRange(entryIds.Select(id => new MessageInfo(id, store.ExtractMessage(id))));
            return contents;
        }

        // The entries directly inside this folder: its subfolders and its messages.
        private IEnumerable<string> Children()
        {
            return store.Archive.Entries.Select(e => e.FullName).Where(n => n.Length > path.Length && n.StartsWith(path)
                && n.IndexOf('/', path.Length) is int slash && (slash == -1 || slash == n.Length - 1)).ToList();
        }

        private IEnumerable<string> Messages()
        {
            return Children().Where(n => n.EndsWith(".eml"));
        }
    }
}
