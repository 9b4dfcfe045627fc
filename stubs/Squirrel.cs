// Stand-in for Squirrel (squirrel.windows 1.x UpdateManager). The feed is a folder holding a
// RELEASES file (lines "SHA1 Paquete-1.2.3-full.nupkg tamaño"); without it the app counts as not
// installed, so CheckForUpdate returns no installed version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Squirrel
{
    [Flags]
    public enum ShortcutLocation
    {
        StartMenu = 1,
        Desktop = 2
    }

    public class ReleaseEntry
    {
        public Version Version { get; set; }
        public string Filename { get; set; }
    }

    public class UpdateInfo
    {
        public ReleaseEntry CurrentlyInstalledVersion { get; set; }
        public IEnumerable<ReleaseEntry> ReleasesToApply { get; set; }
    }

    public class UpdateManager : IDisposable
    {
        private readonly string feed;
        private readonly string aplicacion;

        public UpdateManager(string urlOrPath, string applicationName)
        {
            feed = urlOrPath ?? "";
            aplicacion = applicationName;
        }

        private string carpetaLocal
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), aplicacion, "packages"); }
        }

        public Task<UpdateInfo> CheckForUpdate()
        {
            UpdateInfo info = new UpdateInfo { ReleasesToApply = new ReleaseEntry[0] };
            string releases = Path.Combine(feed, "RELEASES");
            if (!File.Exists(releases))
                return Task.FromResult(info);
            Version instalada = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            List<ReleaseEntry> entradas = new List<ReleaseEntry>();
            foreach (string linea in File.ReadAllLines(releases))
            {
                string[] partes = linea.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (partes.Length < 2)
                    continue;
                string[] nombre = partes[1].Split('-');
                Version version;
                if (nombre.Length >= 2 && Version.TryParse(nombre[1], out version))
                    entradas.Add(new ReleaseEntry { Version = version, Filename = partes[1] });
            }
            info.CurrentlyInstalledVersion = new ReleaseEntry { Version = instalada };
            info.ReleasesToApply = entradas.Where(r => r.Version > instalada).ToList();
            return Task.FromResult(info);
        }

        public Task DownloadReleases(IEnumerable<ReleaseEntry> releasesToDownload)
        {
            Directory.CreateDirectory(carpetaLocal);
            foreach (ReleaseEntry r in releasesToDownload)
                File.Copy(Path.Combine(feed, r.Filename), Path.Combine(carpetaLocal, r.Filename), true);
            return Task.FromResult(0);
        }

        /// <summary>
        /// Installs nothing in this stub; Squirrel unpacks the releases into a new app folder for
        /// that version.
        /// </summary>
        public Task ApplyReleases(UpdateInfo updateInfo)
        {
            return Task.FromResult(0);
        }

        public Task UpdateApp()
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Creates no shortcut here, unlike Squirrel, which writes .lnk files at the chosen
        /// locations.
        /// </summary>
        public void CreateShortcutsForExecutable(string exeName, ShortcutLocation locations, bool updateOnly)
        {
        }

        public void RemoveShortcutsForExecutable(string exeName, ShortcutLocation locations)
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Runs the install, update or uninstall hook named on the command line
    /// (--squirrel-install/--squirrel-updated/--squirrel-uninstall VERSION) and then ends the
    /// process; with no such argument it returns and the program starts.
    /// </summary>
    public static class SquirrelAwareApp
    {
        /// <summary>
        /// onFirstRun is never called in this stub; Squirrel calls it on --squirrel-firstrun.
        /// </summary>
        public static void HandleEvents(Action<Version> onInitialInstall = null, Action<Version> onAppUpdate = null, Action<Version> onAppObsoleted = null, Action<Version> onAppUninstall = null, Action onFirstRun = null, string[] arguments = null)
        {
            string[] args = arguments ?? Environment.GetCommandLineArgs().Skip(1).ToArray();
            if (args.Length < 2)
                return;
            Action<Version> hook = null;
            switch (args[0])
            {
                case "--squirrel-install": hook = onInitialInstall; break;
                case "--squirrel-updated": hook = onAppUpdate; break;
                case "--squirrel-obsolete": hook = onAppObsoleted; break;
                case "--squirrel-uninstall": hook = onAppUninstall; break;
                default: return;
            }
            if (hook != null)
                hook(new Version(args[1]));
            Environment.Exit(0);
        }
    }
}
