// Stand-in for the Ragnar torrent library, which no package registry serves: only what the
// launcher calls, written from its callers. No peer can be reached here, so a torrent is read from
// its URL and its files come from the torrent's web seeds (url-list).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Ragnar
{
    public enum TorrentState
    {
        QueuedForChecking,
        CheckingFiles,
        DownloadingMetadata,
        Downloading,
        Finished,
        Seeding
    }

    public class SessionSettings
    {
        public string UserAgent { get; set; }
        public bool AlwaysSendUserAgent { get; set; }
        public bool AnonymousMode { get; set; }
        public bool AllowMultipleConnectionsPerIP { get; set; }
    }

    public class AddTorrentParams
    {
        public string SavePath { get; set; }
        public string Url { get; set; }
        public int UploadLimit { get; set; }
        public int MaxConnections { get; set; }
    }

    public class FileEntry
    {
        /// <summary>
        /// The file's path below the save path, with the platform's separator.
        /// </summary>
        public string Path { get; internal set; }
        public long Size { get; internal set; }
    }

    public class TorrentStatus
    {
        public TorrentState State { get; internal set; }
        public float Progress { get; internal set; }
        public int DownloadRate { get; internal set; }
        public int UploadRate { get; internal set; }
        public long TotalWanted { get; internal set; }
    }

    public class Session : IDisposable
    {
        private SessionSettings settings = new SessionSettings();
        private readonly List<TorrentHandle> torrents = new List<TorrentHandle>();

        public int ListenPortFrom { get; private set; }
        public int ListenPortTo { get; private set; }

        public SessionSettings QuerySettings()
        {
            return settings;
        }

        public void SetSettings(SessionSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Only records the range; unlike libtorrent, which binds a listening socket on it, this
        /// stub opens no port.
        /// </summary>
        public void ListenOn(int from, int to)
        {
            ListenPortFrom = from;
            ListenPortTo = to;
        }

        // Peer discovery finds nobody here; the web seeds are the only source.
        public void StartUpnp() { }
        public void StartDht() { }
        public void StartNatPmp() { }
        public void StartLsd() { }

        /// <summary>
        /// UploadLimit and MaxConnections are ignored in this stub, unlike libtorrent, which
        /// applies them to the torrent; nothing is ever uploaded, so UploadRate stays 0.
        /// </summary>
        public TorrentHandle AddTorrent(AddTorrentParams parameters)
        {
            TorrentHandle handle = new TorrentHandle(parameters, settings.UserAgent);
            torrents.Add(handle);
            return handle;
        }

        public void Dispose()
        {
            foreach (TorrentHandle handle in torrents)
            {
                handle.Dispose();
            }
            torrents.Clear();
        }
    }

    public class TorrentHandle : IDisposable
    {
        private readonly AddTorrentParams parameters;
        private readonly string userAgent;
        private readonly ManualResetEvent resumed = new ManualResetEvent(true);
        private volatile bool disposed;
        private TorrentState state = TorrentState.DownloadingMetadata;
        private long bytesPresent;
        private long bytesFetched;
        private long bytesFetchedAtLastStatus;
        private DateTime lastStatus = DateTime.Now;

        internal TorrentHandle(AddTorrentParams parameters, string userAgent)
        {
            this.parameters = parameters;
            this.userAgent = userAgent;
            new Thread(work) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Null until the .torrent file has been fetched from the URL and read.
        /// </summary>
        public TorrentInfo TorrentFile { get; private set; }

        /// <summary>
        /// Here Pause only makes the worker thread wait, before checking files or at its next 16 KB
        /// buffer, unlike libtorrent, which stops the torrent's connections.
        /// </summary>
        public void Pause()
        {
            resumed.Reset();
        }

        public void Resume()
        {
            resumed.Set();
        }

        public TorrentStatus GetStatus()
        {
            lock (this)
            {
                DateTime now = DateTime.Now;
                double seconds = (now - lastStatus).TotalSeconds;
                // The rate is the bytes fetched since the previous GetStatus call divided by the
                // seconds between the calls, so two callers polling split the count between them;
                // libtorrent reports a smoothed rate that does not depend on polling.
                int rate = seconds > 0 ? (int)((bytesFetched - bytesFetchedAtLastStatus) / seconds) : 0;
                lastStatus = now;
                bytesFetchedAtLastStatus = bytesFetched;
                long total = TorrentFile == null ? 0 : TorrentFile.TotalSize;
                return new TorrentStatus
                {
                    State = state,
                    DownloadRate = rate,
                    TotalWanted = total,
                    Progress = total == 0 ? 0 : (float)((double)bytesPresent / total)
                };
            }
        }

        public void Dispose()
        {
            disposed = true;
            resumed.Set();
        }

        private WebClient client()
        {
            WebClient webClient = new WebClient();
            if (!string.IsNullOrEmpty(userAgent))
            {
                webClient.Headers[HttpRequestHeader.UserAgent] = userAgent;
            }
            return webClient;
        }

        private bool waitResumed()
        {
            resumed.WaitOne();
            return !disposed;
        }

        private void work()
        {
            while (TorrentFile == null && !disposed)
            {
                try
                {
                    using (WebClient webClient = client())
                    {
                        TorrentFile = TorrentInfo.Parse(webClient.DownloadData(parameters.Url));
                    }
                }
                catch (Exception)
                {
                    // The torrent's address does not answer yet: try again later.
                    Thread.Sleep(2000);
                }
            }
            if (!waitResumed())
            {
                return;
            }

            state = TorrentState.CheckingFiles;
            List<FileEntry> missing = new List<FileEntry>();
            for (int i = 0; i < TorrentFile.NumFiles; i++)
            {
                FileEntry entry = TorrentFile.FileAt(i);
                FileInfo file = new FileInfo(Path.Combine(parameters.SavePath, entry.Path));
                // A file counts as present when only its length matches; unlike libtorrent, which
                // verifies piece hashes, a file of the right size with other content is kept.
                if (file.Exists && file.Length == entry.Size)
                {
                    lock (this)
                    {
                        bytesPresent += entry.Size;
                    }
                }
                else
                {
                    missing.Add(entry);
                }
            }

            state = TorrentState.Downloading;
            foreach (FileEntry entry in missing)
            {
                if (!fetch(entry))
                {
                    return;
                }
            }
            state = bytesPresent == TorrentFile.TotalSize ? TorrentState.Seeding : TorrentState.Downloading;
        }

        /// <summary>
        /// Fetches one file from the first web seed that has it.
        /// </summary>
        private bool fetch(FileEntry entry)
        {
            string target = Path.Combine(parameters.SavePath, entry.Path);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            foreach (string url in TorrentFile.WebSeedUrls(entry))
            {
                long written = 0;
                try
                {
                    using (WebClient webClient = client())
                    using (Stream source = webClient.OpenRead(url))
                    using (FileStream output = File.Create(target))
                    {
                        byte[] buffer = new byte[16384];
                        int read;
                        while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            if (!waitResumed())
                            {
                                return false;
                            }
                            output.Write(buffer, 0, read);
                            written += read;
                            lock (this)
                            {
                                bytesFetched += read;
                                bytesPresent += read;
                            }
                        }
                    }
                    if (written == entry.Size)
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    // This seed failed; the next one is tried.
                }
                lock (this)
                {
                    bytesPresent -= written;
                }
            }
            // A file that no web seed delivers in full is not retried and still gives true, so the
            // state stays Downloading, where libtorrent would keep requesting its pieces.
            return true;
        }
    }

    public class TorrentInfo
    {
        private readonly List<FileEntry> files = new List<FileEntry>();
        private readonly List<string> webSeeds = new List<string>();
        private bool multiFile;

        public string Name { get; private set; }
        public int PieceLength { get; private set; }
        public int NumFiles { get { return files.Count; } }
        public long TotalSize { get { return files.Sum(f => f.Size); } }
        public IList<string> WebSeeds { get { return webSeeds; } }

        public FileEntry FileAt(int index)
        {
            return files[index];
        }

        /// <summary>
        /// The file's addresses on the web seeds: the seed followed by the file's path, where the
        /// seed names a folder.
        /// </summary>
        internal IEnumerable<string> WebSeedUrls(FileEntry entry)
        {
            string path = string.Join("/", entry.Path.Split(Path.DirectorySeparatorChar).Select(Uri.EscapeDataString));
            foreach (string seed in webSeeds)
            {
                if (seed.EndsWith("/"))
                    yield return seed + path;
                else
                    yield return multiFile ? seed + "/" + path : seed;
            }
        }

        /// <summary>
        /// Reads a bencoded .torrent file.
        /// </summary>
        public static TorrentInfo Parse(byte[] data)
        {
            int position = 0;
            Dictionary<string, object> torrent = (Dictionary<string, object>)Bencode.Decode(data, ref position);
            Dictionary<string, object> info = (Dictionary<string, object>)torrent["info"];
            TorrentInfo result = new TorrentInfo
            {
                Name = Bencode.Text(info["name"]),
                PieceLength = (int)(long)info["piece length"]
            };

            object files;
            if (info.TryGetValue("files", out files))
            {
                result.multiFile = true;
                foreach (Dictionary<string, object> file in (List<object>)files)
                {
                    IEnumerable<string> parts = new[] { result.Name }.Concat(((List<object>)file["path"]).Select(Bencode.Text));
                    result.files.Add(new FileEntry { Path = string.Join(Path.DirectorySeparatorChar.ToString(), parts), Size = (long)file["length"] });
                }
            }
            else
            {
                result.files.Add(new FileEntry { Path = result.Name, Size = (long)info["length"] });
            }

            object seeds;
            if (torrent.TryGetValue("url-list", out seeds))
            {
                List<object> seedList = seeds as List<object>;
                if (seedList == null)
                    result.webSeeds.Add(Bencode.Text(seeds));
                else
                    result.webSeeds.AddRange(seedList.Select(Bencode.Text));
            }
            return result;
        }
    }

    /// <summary>
    /// The torrent file format: integers, byte strings, lists and dictionaries.
    /// </summary>
    internal static class Bencode
    {
        public static string Text(object value)
        {
            return Encoding.UTF8.GetString((byte[])value);
        }

        public static object Decode(byte[] data, ref int position)
        {
            switch ((char)data[position])
            {
                case 'i':
                    int end = Array.IndexOf(data, (byte)'e', position);
                    long number = long.Parse(Encoding.ASCII.GetString(data, position + 1, end - position - 1));
                    position = end + 1;
                    return number;
                case 'l':
                    position++;
                    List<object> list = new List<object>();
                    while (data[position] != 'e')
                    {
                        list.Add(Decode(data, ref position));
                    }
                    position++;
                    return list;
                case 'd':
                    position++;
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    while (data[position] != 'e')
                    {
                        string key = Text(Decode(data, ref position));
                        dictionary[key] = Decode(data, ref position);
                    }
                    position++;
                    return dictionary;
                default:
                    int colon = Array.IndexOf(data, (byte)':', position);
                    int length = int.Parse(Encoding.ASCII.GetString(data, position, colon - position));
                    byte[] bytes = new byte[length];
                    Array.Copy(data, colon + 1, bytes, 0, length);
                    position = colon + 1 + length;
                    return bytes;
            }
        }
    }
}
